/*
 * Keeps an in-memory cache of business records, such as employees, suppliers, stock, leads,
 * jobcards with their job lines, repair jobcards and lookup lists, loaded through the cache
 * singleton's database connection, and turns them into combo-box items for forms. The constructor
 * runs initialize, which loads reference data, applies any pending schema step and loads lookup
 * tables, then starts a background thread that builds the area and suburb lists. Most query
 * results pass through dispatchBeans, which adds, updates or removes entries in the Hashtable for
 * that record type, keyed by record id. refresh fetches only rows whose modified stamp is newer
 * than the stored millis value. The .dat methods snapshot and restore several tables plus that
 * stamp, so a later run can resume from the saved state; the startingUp, LeadTypeToCache and
 * alreadyrun flags are shared state that change how loading behaves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.IO;
using System.Threading;

using Allafen.Objects;
using System.Net.Mail;

namespace Allafen.Cache
{
    /// <summary>
    /// Callers read and replace the public Hashtable fields directly; entries are keyed by record
    /// id, and most hold a wrapper object around the record rather than the record itself.
    /// </summary>
    class AllafenWrapper
    {
        /// <summary>
        /// Pricing settings row; initialize and refresh walk every Profit row and keep the last one
        /// returned.
        /// </summary>
        public Profit profit;
        /// <summary>
        /// Settings row with id 1; it carries the region code and the schema version checked in
        /// initialize.
        /// </summary>
        public Global glob;
        /// <summary>
        /// Leads for the selected month and lead type, as LeadsWrapper by lead id; LoadLeadsByMonth
        /// and refreshLeads clear and refill it.
        /// </summary>
        public Hashtable leads = new Hashtable();
        /// <summary>
        /// Employees by id; an employee already cached is removed once a row for it arrives with
        /// deleted not equal to no.
        /// </summary>
        public Hashtable Employees = new Hashtable();
        public Hashtable suppliers = new Hashtable();
        public Hashtable labourRates = new Hashtable();
        public Hashtable StockTypes = new Hashtable();
        public Hashtable Stock = new Hashtable();
        /// <summary>
        /// Jobcards by id, as OrderWrapper; the order-loading and search methods either clear it
        /// first or merge into it.
        /// </summary>
        public Hashtable Orders = new Hashtable();
        /// <summary>
        /// Job lines by job id; each line's order field holds its jobcard id, which is how the load
        /// methods select the lines for a set of jobcards.
        /// </summary>
        public Hashtable Jobs = new Hashtable();
        public Hashtable RepairJobs = new Hashtable();
        /// <summary>
        /// Leads captured while startingUp is 1; it is a separate table, so clearing leads later
        /// leaves it filled.
        /// </summary>
        public Hashtable staticLeads = new Hashtable();
        /// <summary>
        /// Filled only by searchLeads, so a search leaves the month view in leads untouched.
        /// </summary>
        public Hashtable leadsSearched = new Hashtable();
        /// <summary>
        /// hearAboutUs, toClean and leadType hold the raw records rather than wrappers, and
        /// dispatchBeans only ever adds to them.
        /// </summary>
        public Hashtable hearAboutUs = new Hashtable();
        /// <summary>
        /// Repair jobcards by id, filled by dispatchOrders and SearchRepairOrder.
        /// </summary>
        public Hashtable repairJobcards = new Hashtable();
        public Hashtable toClean = new Hashtable();
        public Hashtable leadType = new Hashtable();
        /// <summary>
        /// Filled by the thread started in the constructor; until it finishes, these are empty and
        /// the area and suburb combo lists come back empty.
        /// </summary>
        public ArrayList arealist = new ArrayList();
        public ArrayList suburblist = new ArrayList();
        /// <summary>
        /// Lead filter set in LoadLeadsByMonth; dispatchBeans keeps deleted leads only when it is
        /// 2, and refresh updates leads only when it is 0 or 3.
        /// </summary>
        public int LeadTypeToCache;
        /// <summary>
        /// Month key in yyyy-MM form; refresh fetches changed leads only while this equals the
        /// current month.
        /// </summary>
        public string monthSelected = DateTime.Now.ToString("yyyy-MM");
        /// <summary>
        /// Stamp in yyyyMMddHHmmssfff form marking the last load; refresh asks for rows with
        /// modified greater than this, and saveTime and deserializeTime persist it.
        /// </summary>
        private string millis = DateTime.Now.ToString("yyyyMMddHHmmssfff");
        /// <summary>
        /// Set to 1 after the first deserializeJobcards call, so Orders and Jobs are read from disk
        /// at most once per instance.
        /// </summary>
        public int alreadyrun = 0;
        /// <summary>
        /// While 1, dispatchBeans adds new leads even when deleted and also records them in
        /// staticLeads; initialize and refresh both set it back to 0 at the end.
        /// </summary>
        public int startingUp = 1;
        public string location = "";
        public string FranchiseName = "Q Clean";
        public string FileLocations = @"C:\Solteren\Allafen\";
        public string subDirectory = @"Allafen\";
        /// <summary>
        /// Holds the last rate worked out by returnVAT; each call overwrites it, so readers see the
        /// rate of the most recent card checked.
        /// </summary>
        public int VAT = 14;
        /// <summary>
        /// Schema version this code expects; initialize writes it into glob.version when an upgrade
        /// is queued.
        /// </summary>
        public int version;
        public int loadingAllLeads;
        /// <summary>
        /// When true, returnVAT gives 15 for any card that does not have vat_included set to 0.
        /// </summary>
        public bool StockVAT;
        
        /// <summary>
        /// Loading is synchronous, so the tables are ready on return, except areas and suburbs,
        /// which another thread fills; code that reads arealist or suburblist right after
        /// construction can see empty lists.
        /// </summary>
        public AllafenWrapper(Employee emp)
        {
            initialize(emp);
            Thread t = new Thread(new ThreadStart(createAreaAndSuburb));
            t.Start();
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal; null becomes an empty
        /// string, so a null term matches like an empty one.
        /// </summary>
        private string escapeSql(string value)
        {
            if (value == null)
            {
                return "";
            }
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Wraps a column name in backticks after removing any backticks inside it, so the name
        /// cannot end the quoting early; null gives an empty quoted name.
        /// </summary>
        private string quoteIdentifier(string name)
        {
            if (name == null)
            {
                return "``";
            }
            return "`" + name.Replace("`", "") + "`";
        }

        public ArrayList getContractJobs(Client cl)
        {
            
            // Reads straight from the database and returns the list without changing any cached
            // table.
            return AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND `client` = " + cl.id);
        }

        /// <summary>
        /// Returns the VAT percentage for a card and also stores it in the VAT field. Cards with
        /// vat_included 0 give 0. Ids above 879 get 15. Ids 1 to 879 end at 14 when date_created is
        /// null or parses. Id 0 or below, and a null card, are judged by the creation date or the
        /// current clock against a fixed cut-off. StockVAT overrides all but the zero case.
        /// Example: id 500 with a creation date after the cut-off first gets 15, then the id rule
        /// resets it to 14.
        /// </summary>
        public int returnVAT(Jobcard card)
        {
            // Zero-VAT cards return before the StockVAT check, so StockVAT cannot raise them.
            if (card != null && card.vat_included == 0)
            {
                return 0;
            }
            if (card != null)
            {

                try
                {
                    // The id test is checked before any date, so a date never changes the result
                    // for ids above 879.
                    if (card.id > 879)
                    {
                        VAT = 15;
                    }
                    else
                    {
                        // Without a creation date, the current year and month decide, using the
                        // same test as the null-card branch below.
                        if (card.date_created == null)
                        {
                            if (DateTime.Now.Year >= 2018 && DateTime.Now.Month > 3)
                            {
                                VAT = 15;
                            }
                            else if (DateTime.Now.Year > 2018)
                            {
                                VAT = 15;
                            }
                            else
                            {
                                VAT = 14;

                            }
                        }
                        else if (Convert.ToDateTime(card.date_created) > Convert.ToDateTime("2018-04-01 00:00:00"))
                        {
                            // date_created is parsed by Convert.ToDateTime under the current
                            // culture; a value it cannot parse throws and sends control to the
                            // catch block, which skips the id reset below.
                            VAT = 15;
                        }
                        else
                        {
                            VAT = 14;
                        }
                        //If this happens to be made before March 2018
                        if (card.id <= 879 && card.id > 0)
                        {
                            // This reset runs after the date checks, so for ids 1 to 879 the date
                            // result is discarded.
                            VAT = 14;

                        }
                    }
                }
                catch
                {
                    // Fallback when date_created cannot be parsed: created is read as a 17-digit
                    // yyyyMMddHHmmssfff number and compared with the cut-off in the same form; a
                    // non-numeric created throws out of the method.
                    if (Convert.ToInt64(card.created) > 20180401000000000)
                    {
                        VAT = 15;
                    }
                    else
                    {
                        VAT = 14;
                    }
                }
            }
            else
            {

                // With no card, the rate follows the system clock, so the same call can return a
                // different value on a later day.
                if (DateTime.Now.Year >= 2018 && DateTime.Now.Month > 3)
                {
                    VAT = 15;
                }
                else if (DateTime.Now.Year > 2018)
                {
                    VAT = 15;
                }
                else
                {
                    VAT = 14;

                }
            }

            // Applied last, so it overrides every date and id rule above.
            if (StockVAT)
            {
                VAT = 15;
            }
            
            return VAT;
        }
        /// <summary>
        /// Load order matters: suppliers must be cached before CreateSupplierForExtra runs, or it
        /// would not see an existing Extra supplier and would save another.
        /// </summary>
        public void initialize(Employee emp)
        {
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Employee(), "WHERE deleted = 'no'"));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Supplier(), "WHERE deleted = 'no' order by supplier_name DESC"));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Stock(), ""));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Labour_Rate(), "WHERE id > 0"));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Stock_Type(), "WHERE id > 0"));
            // With no Profit rows, profit keeps its previous value, which is null on first run.
            foreach (Profit p in AllafenCache.getCache().connect.retrieveAll(new Profit(), ""))
            {
                this.profit = p;
            }

            CreateSupplierForExtra();

            // The stamp is taken after the main tables load; the first refresh asks for rows
            // modified after this point.
            millis = DateTime.Now.ToString("yyyyMMddHHmmssfff");

            ArrayList gl = AllafenCache.getCache().connect.retrieveAll(new Global(), "WHERE id = 1");
            // Needs a Global row with id 1; an empty result makes gl[0] throw.
            glob = (Global)gl[0];

            // The embedded logo is written only when the file is absent, so a logo already on disk
            // is never replaced.
            Image bitmap = Allafen.Properties.Resources.allafen_logo;

            if (!Directory.Exists(@"C:\Solteren\Allafen")) {
                System.IO.Directory.CreateDirectory(@"C:\Solteren\Allafen" );
            }
            if (!File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
            {
                bitmap.Save(@"C:\Solteren\Allafen\Logo.jpg");
            }
            

            // Region codes other than the three listed leave location as an empty string.
            if (glob.region == "JHB")
            {
                this.location = "Johannesburg";
            }
            if (glob.region == "DUR")
            {
                this.location = "Durban";
            }
            if (glob.region == "CPT")
            {
                this.location = "Cape Town";
            }

            //checking database version and performing updates if needed
            int ver = 39;
            version = ver;
            ArrayList sqls = new ArrayList();
            string sql = "";
        
          // Schema step: when the stored version is older, the column additions are queued, and
          // the new version is saved to the Global row before RunUpdates executes them.
          if (this.glob.version < 39)
            {
                 sql = "ALTER TABLE `allafen`.`jobcard` ADD COLUMN `to_clean` TEXT NOT NULL AFTER `company_name`;";
                sqls.Add(sql);
                sql = "ALTER TABLE `allafen`.`leads` ADD COLUMN `to_clean` TEXT NOT NULL;";
                sqls.Add(sql);

                this.glob.version = this.version;
                AllafenCache.getCache().connect.save(glob);
            }

            // RunUpdates is skipped when nothing was queued.
            if (sqls.Count > 0)
            {
                AllafenCache.getCache().connect.RunUpdates(sqls);
            }



            // Lookup tables are loaded after the schema step.
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE id > 0"));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Lead_type(), "WHERE id > 0"));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new To_clean(), "WHERE id > 0"));

            // Cleared last, so leads dispatched later are filtered by their deleted flag and are
            // not copied into staticLeads.
            startingUp = 0;
        }

        /// <summary>
        /// Writes suppliers, Stock, leads, Orders and Jobs to five files in the current working
        /// directory with BinaryFormatter, then writes the refresh stamp through saveTime;
        /// deserializeDatFile reads the same file names back. Every object in these tables must be
        /// serializable. Any exception is swallowed, leaving files already written in place, and
        /// finally closes whichever stream was open last.
        /// </summary>
        public void saveDatFiles()
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();

            FileStream fs = new FileStream("sup.dat", FileMode.Create);
            BinaryFormatter b = new BinaryFormatter();

            try{
                b.Serialize(fs, this.suppliers);
                fs.Close();

                fs = new FileStream("stk.dat", FileMode.Create);
                b.Serialize(fs, this.Stock);
                fs.Close();

                fs = new FileStream("lds.dat", FileMode.Create);
                b.Serialize(fs, this.leads);
                fs.Close();

                fs = new FileStream("or.dat", FileMode.Create);
                b.Serialize(fs, this.Orders);
                fs.Close();

                fs = new FileStream("jbs.dat", FileMode.Create);
                b.Serialize(fs, this.Jobs);
                // The stamp is saved only after every table write has succeeded.
                this.saveTime();
            }catch{ }finally{
                fs.Close();
            }
            
        }
        /// <summary>
        /// Restores the snapshot from saveDatFiles: each file is read fully into a byte array and
        /// deserialized from memory, replacing the table object outright. A missing file throws
        /// from FileMode.Open and stops the restore partway. Orders and Jobs are then restored
        /// once, and the stamp last, which triggers refresh so only rows changed since the snapshot
        /// are fetched.
        /// </summary>
        public void deserializeDatFile()
        {

            FileStream fs = new FileStream("sup.dat", FileMode.Open);
            byte[] retArray = new byte[(int)fs.Length];
            fs.Read(retArray, 0, retArray.Length);
            fs.Close();

            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(retArray);
            this.suppliers = (Hashtable)binaryFormatter.Deserialize(ms);

            fs = new FileStream("stk.dat", FileMode.Open);
            retArray = new byte[(int)fs.Length];
            fs.Read(retArray, 0, retArray.Length);
            fs.Close();

            binaryFormatter = new BinaryFormatter();
            ms = new MemoryStream(retArray);
            this.Stock = (Hashtable)binaryFormatter.Deserialize(ms);

            fs = new FileStream("lds.dat", FileMode.Open);
            retArray = new byte[(int)fs.Length];
            fs.Read(retArray, 0, retArray.Length);
            fs.Close();

            binaryFormatter = new BinaryFormatter();
            ms = new MemoryStream(retArray);
            this.leads = (Hashtable)binaryFormatter.Deserialize(ms);

            // Must run before deserializeTime, because the refresh it triggers merges newer rows
            // into the restored tables.
            this.deserializeJobcards();
            this.deserializeTime();

           
        }

        /// <summary>
        /// Guarded by alreadyrun: a second call leaves the current Orders and Jobs untouched, even
        /// if they were changed in between.
        /// </summary>
        public void deserializeJobcards()
        {

            if (this.alreadyrun == 0)
            {
                FileStream fs = new FileStream("or.dat", FileMode.Open);
                byte[] retArray = new byte[(int)fs.Length];
                fs.Read(retArray, 0, retArray.Length);
                fs.Close();

                BinaryFormatter binaryFormatter = new BinaryFormatter();
                MemoryStream ms = new MemoryStream(retArray);
                this.Orders = (Hashtable)binaryFormatter.Deserialize(ms);

                fs = new FileStream("jbs.dat", FileMode.Open);
                retArray = new byte[(int)fs.Length];
                fs.Read(retArray, 0, retArray.Length);
                fs.Close();

                binaryFormatter = new BinaryFormatter();
                ms = new MemoryStream(retArray);
                this.Jobs = (Hashtable)binaryFormatter.Deserialize(ms);
            }
            this.alreadyrun = 1;
        
        }

        /// <summary>
        /// Stores millis inside a Last_Refresh object in tm.dat; the stream is closed even if
        /// serialization throws, but the exception still reaches the caller.
        /// </summary>
        public void saveTime()
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();

            FileStream fs = new FileStream("tm.dat", FileMode.Create);
            BinaryFormatter b = new BinaryFormatter();

            try
            {
                Last_Refresh l = new Last_Refresh();
                l.time = this.millis;
                b.Serialize(fs, l);

            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Reads tm.dat back into millis, then runs refresh so the cache catches up from that saved
        /// point.
        /// </summary>
        public void deserializeTime()
        {
            FileStream fs = new FileStream("tm.dat", FileMode.Open);
            byte[] retArray = new byte[(int)fs.Length];
            fs.Read(retArray, 0, retArray.Length);
            fs.Close();

            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(retArray);
            Last_Refresh l = (Last_Refresh)binaryFormatter.Deserialize(ms);
            this.millis = l.time;
            this.refresh();

        }

        /// <summary>
        /// Reloads jobcards with payment due or no completion date, plus repair jobcards not
        /// completed or canceled, and the job lines of each. Orders and repairJobcards are cleared
        /// first, while Jobs and RepairJobs are only merged into. SQL binds AND tighter than OR, so
        /// each AND pair in the jobcard filter forms one alternative.
        /// </summary>
        public void dispatchOrders()
        {
            this.Orders.Clear();
            repairJobcards.Clear();

            string orderW = "WHERE ";
            orderW += "payment_due > 0 AND deleted = 'no' or completion_date = '' AND deleted = 'no'";
            ArrayList retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), orderW);
            // The filter starts with a single order = -1 term so the WHERE stays valid when no
            // jobcards came back; each jobcard adds an OR term. Example: jobcards 12 and 15 give
            // order = -1 or order = 12 AND deleted = 'no' or order = 15 AND deleted = 'no'.
            string Where = "WHERE `order` = -1 ";
            foreach (Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            // Reversal only changes the order in which the jobcards are dispatched at the end of
            // the method.
            retrieve.Reverse();
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), Where));


            string orderWR = "WHERE deleted = 'no' AND repair_completed = 0 AND repair_canceled = 0 ORDER by `id` DESC";
            ArrayList RepairRetrieve = AllafenCache.getCache().connect.retrieveAll(new Repair_Jobcard(), orderWR);

            string WhereRepair = "WHERE `order` = -1 ";
            foreach (Repair_Jobcard j in RepairRetrieve)
            {
                WhereRepair += " or `order` = " + j.id + " AND deleted = 'no'";
            }

            // Job lines are dispatched before their jobcards; the jobcards go into freshly cleared
            // tables, so each one is added as new.
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Repair_Jobs(), WhereRepair));
            
            dispatchBeans(RepairRetrieve);
            dispatchBeans(retrieve);
        }

        /// <summary>
        /// Loads every incomplete jobcard and its job lines, plus the job lines of open repair
        /// jobcards through a subquery. Nothing is cleared first, so results merge into the
        /// existing tables, and repair jobcards themselves are not loaded here.
        /// </summary>
        public void dispatchOrdersAll()
        {
            ArrayList retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND complete = 0");
            string Where = "WHERE `order` = 0 ";
            foreach (Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), Where));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Repair_Jobs(), "WHERE deleted = 'no' AND `order` IN (SELECT id FROM repair_jobcard WHERE deleted = 'no' AND repair_completed = 0 AND repair_canceled = 0)"));
            dispatchBeans(retrieve);
            

        }

        /// <summary>
        /// Makes sure a supplier named Extra exists; if none is cached, it saves one with code EXT
        /// and reloads suppliers so the new row enters the cache. The name match is exact and
        /// case-sensitive.
        /// </summary>
        public void CreateSupplierForExtra()
        {
            bool created = false;
            foreach (Object supplier in suppliers.Values)
            {
                SupplierWrapper sl = (SupplierWrapper)supplier; 
                if (sl.supplier.supplier_name == "Extra")
                {
                    created = true;
                    break;
                }
                created = false;
            }

            if (!created)
            {
                Supplier s1 = new Supplier();
                s1.deleted = "no";
                s1.supplier_code = "EXT";
                s1.supplier_name = "Extra";
                AllafenCache.getCache().connect.save(s1);
                refreshSuppliers();

            }

        }

        /// <summary>
        /// Replaces leads with one filtered view: 0 is complete 0, 1 or 3 with non_lead 0; 1 is
        /// complete 1; 2 is deleted leads; 3 is every non-deleted lead of any month; 4 is complete
        /// 3; 5 is non_lead 1. Except for 3, the month is matched anywhere in loaded_date by LIKE.
        /// Any other value leaves leads empty. LeadTypeToCache is set before dispatching because
        /// dispatchBeans reads it.
        /// </summary>
        public void LoadLeadsByMonth(string month, int TypeOfLead)
        {
                this.monthSelected = month;
            
                this.leads.Clear();
                LeadTypeToCache = TypeOfLead;
                ArrayList retrieve = new ArrayList();
                string safeMonth = escapeSql(month);
                

            if (LeadTypeToCache == 0)
            {
                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE non_lead = 0 AND deleted = 'no' and (complete = 0 or Complete = 1 or complete = 3) AND loaded_date like'%" + safeMonth + "%'"));
            }
            else if (LeadTypeToCache == 1)
            {
                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted = 'no' and complete = 1 AND loaded_date like'%" + safeMonth + "%'"));
                
            }
            else if (LeadTypeToCache == 2)
            {

                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted != 'no' AND loaded_date like'%" + safeMonth + "%'"));
                
            }
            else if (LeadTypeToCache == 3)
            {

                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted = 'no'"));
                
            }
            else if (LeadTypeToCache == 4)
            {
                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + safeMonth + "%' AND `complete` = 3"));
            }
            else if (LeadTypeToCache == 5)
            {
                dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + safeMonth + "%' AND `non_lead` = 1"));
            }
        }

        /// <summary>
        /// Merges a list of records into the table that matches each item's exact runtime type. A
        /// record with no cached entry is wrapped and added. For one already cached, the entry is
        /// removed when deleted is not no; otherwise the wrapped record is replaced in place, so
        /// holders of the wrapper see the new data. Suppliers, stock, stock types and labour rates
        /// are only replaced, never removed.
        /// </summary>
        private void dispatchBeans(ArrayList data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                Type typeL = data[i].GetType();

                if (typeL.Equals(typeof(Leads)))
                {
                    Leads lead = (Leads)data[i];
                    // A Hashtable indexer returns null for a missing key, which is how a new lead
                    // is detected.
                    LeadsWrapper leadsWrapper = (LeadsWrapper)leads[lead.id];
                    if (leadsWrapper == null)
                    {
                        LeadsWrapper leadW = new LeadsWrapper(lead);
                        // A new deleted lead is kept only when deleted leads were requested (type
                        // 2) or during start-up loading.
                        if (leadW.leads.deleted == "no" || LeadTypeToCache == 2 || startingUp == 1)
                        {
                            this.leads.Add(lead.id, leadW);
                        }

                        if (startingUp == 1)
                        {
                            // Add throws on a duplicate id; the catch keeps the first copy and
                            // carries on.
                            try {
                                this.staticLeads.Add(lead.id, leadW);
                            }catch{ }
                        }
                    }
                    else
                    {
                        // Example: lead 7 is cached and arrives with deleted yes while the type is
                        // 0, so it is removed; with type 2 its record would be replaced instead.
                        if (((Leads)data[i]).deleted != "no" && this.LeadTypeToCache != 2)
                        {
                            this.leads.Remove(lead.id);
                        }
                        else
                        {
                            leadsWrapper.leads = (Leads)data[i];
                        }
                    }
                }

                if (typeL.Equals(typeof(Employee)))
                {
                    Employee em = (Employee)data[i];
                    EmployeeWrapper employeeWrapper = (EmployeeWrapper)Employees[em.id];
                    if (employeeWrapper == null)
                    {
                        EmployeeWrapper emp = new EmployeeWrapper(em);
                        Employees.Add(em.id, emp);
                    }
                    else
                    {
                        if (((Employee)data[i]).deleted != "no")
                        {
                            Employees.Remove(em.id);
                        }
                        else
                        {
                            employeeWrapper.employee = (Employee)data[i];
                        }
                    }
                }

                if (typeL.Equals(typeof(Supplier)))
                {
                    Supplier su = (Supplier)data[i];
                    SupplierWrapper supplierWrapper = (SupplierWrapper)suppliers[su.id];
                    if (supplierWrapper == null)
                    {
                        SupplierWrapper sup = new SupplierWrapper(su);
                        suppliers.Add(su.id, sup);
                    }
                    else
                    {
                        supplierWrapper.supplier = (Supplier)data[i];
                    }
                }

                if (typeL.Equals(typeof(Stock_Type)))
                {

                    Stock_Type stk = (Stock_Type)data[i];
                    StockTypeWrapper stock_Type = (StockTypeWrapper)StockTypes[stk.id];
                    if (stock_Type == null)
                    {
                        StockTypeWrapper stockType = new StockTypeWrapper(stk);
                        this.StockTypes.Add(stk.id, stockType);
                    }
                    else
                    {
                        stock_Type.stockType = (Stock_Type)data[i];
                    }
                }

                if (typeL.Equals(typeof(Labour_Rate)))
                {
                    Labour_Rate lrt = (Labour_Rate)data[i];
                    LabourRateWrapper labourRateWrapper = (LabourRateWrapper)labourRates[lrt.id];
                    if (labourRateWrapper == null)
                    {
                        LabourRateWrapper labourRate = new LabourRateWrapper(lrt);
                        this.labourRates.Add(lrt.id, labourRate);
                    }
                    else
                    {
                        labourRateWrapper.labourRate = (Labour_Rate)data[i];
                    }
                }

                // Stock is loaded without a deleted filter in initialize, and no row is ever
                // removed from this table here.
                if (typeL.Equals(typeof(Stock)))
                {
                    Stock stk = (Stock)data[i];
                    StockWrapper stockWrapper = (StockWrapper)Stock[stk.id];
                    if (stockWrapper == null)
                    {
                        StockWrapper stock = new StockWrapper(stk);
                        this.Stock.Add(stk.id, stock);
                    }
                    else
                    {
                        stockWrapper.stock = (Stock)data[i];
                    }
                }

                // Jobcards go into Orders as an OrderWrapper with a null second argument, and each
                // new id is written to the console.
                if (typeL.Equals(typeof(Jobcard)))
                {
                    Jobcard jobcard = (Jobcard)data[i];
                    OrderWrapper orderWrapper = (OrderWrapper)this.Orders[jobcard.id];
                    if (orderWrapper == null)
                    {
                        OrderWrapper order = new OrderWrapper(jobcard, null);
                        this.Orders.Add(jobcard.id, order);
                        Console.WriteLine(jobcard.id);
                    }
                    else
                    {
                        if (((Jobcard)data[i]).deleted != "no")
                        {
                            this.Orders.Remove(jobcard.id);
                        }
                        else
                        {
                            orderWrapper.order = (Jobcard)data[i];
                        }

                    }
                }

                // Job lines and repair job lines follow the same rule as jobcards: add when new,
                // drop when deleted, otherwise replace the wrapped record.
                if (typeL.Equals(typeof(Jobs)))
                {
                    Jobs job = (Jobs)data[i];
                    JobsWrapper jobsWrapper = (JobsWrapper)Jobs[job.id];
                    if (jobsWrapper == null)
                    {
                        JobsWrapper jobw = new JobsWrapper(job);
                        Jobs.Add(job.id, jobw);
                    }
                    else
                    {
                        if (((Jobs)data[i]).deleted != "no")
                        {
                            Jobs.Remove(job.id);
                        }
                        else
                        {
                            jobsWrapper.job = (Jobs)data[i];
                        }

                    }
                }

                // Existing lookup records are never replaced, so the first copy cached stays in
                // place even when a changed row arrives.
                if (typeL.Equals(typeof(Hear_about_us)))
                {
                    Hear_about_us hr = (Hear_about_us)data[i];
                    Hear_about_us hrw = (Hear_about_us)hearAboutUs[hr.id];  
                    if (hrw == null)
                    {
                        hearAboutUs.Add(hr.id, hr);
                      
                    }

                }

                if (typeL.Equals(typeof(Repair_Jobs)))
                {
                    Repair_Jobs job = (Repair_Jobs)data[i];
                    RepairJobsWrapper jobsWrapper = (RepairJobsWrapper)RepairJobs[job.id];
                    if (jobsWrapper == null)
                    {
                        RepairJobsWrapper jobw = new RepairJobsWrapper(job);
                        RepairJobs.Add(job.id, jobw);
                    }
                    else
                    {
                        if (((Repair_Jobs)data[i]).deleted != "no")
                        {
                            RepairJobs.Remove(job.id);
                        }
                        else
                        {
                            jobsWrapper.Repairjob = (Repair_Jobs)data[i];
                        }

                    }
                }

                if (typeL.Equals(typeof(Repair_Jobcard)))
                {
                    Repair_Jobcard jobcard = (Repair_Jobcard)data[i];
                    RepairJobcardWrapper jcWrapper= (RepairJobcardWrapper)repairJobcards[jobcard.id];
                    if (jcWrapper == null)
                    {
                        RepairJobcardWrapper ro = new RepairJobcardWrapper(jobcard, null);
                        this.repairJobcards.Add(jobcard.id, ro);
                        Console.WriteLine(jobcard.id);
                    }
                    else
                    {
                        if (((Repair_Jobcard)data[i]).deleted != "no")
                        {
                            this.repairJobcards.Remove(jobcard.id);
                        }
                        else
                        {
                            jcWrapper.repairorder = (Repair_Jobcard)data[i];
                        }

                    }
                }

                if (typeL.Equals(typeof(Lead_type)))
                {
                    Lead_type lt = (Lead_type)data[i];
                    Lead_type ltw = (Lead_type)leadType[lt.id];
                    if (ltw == null)
                    {
                        leadType.Add(lt.id, lt);
                      
                    }

                }

                if (typeL.Equals(typeof(To_clean)))
                {
                    To_clean lt = (To_clean)data[i];
                    To_clean ltw = (To_clean)toClean[lt.id];
                    if (ltw == null)
                    {
                        toClean.Add(lt.id, lt);

                    }

                }

            }
        }

        /// <summary>
        /// Fetches rows with modified newer than millis for suppliers, stock, job lines, repair job
        /// lines, jobcards, repair jobcards and the lookup tables, and for leads only under type 0
        /// or 3 with the current month selected; profit is reloaded in full. Employees, labour
        /// rates and stock types are not refreshed here. startingUp is forced to 1 during the run,
        /// so changed leads are added even when deleted and are copied into staticLeads.
        /// </summary>
        public void refresh()
        {
            startingUp = 1;
            
            // Captured before querying, so rows modified while refresh runs are newer than the
            // next baseline and are fetched next time.
            string lastRefresh = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            if (this.LeadTypeToCache == 0 || this.LeadTypeToCache == 3)
            {
                if (this.monthSelected == DateTime.Now.ToString("yyyy-MM"))
                {
                    dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE modified > " + this.millis));
                }
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Supplier(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Stock(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Repair_Jobs(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobcard(),  "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Repair_Jobcard(),  "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Lead_type(), "WHERE modified > " + this.millis));
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new To_clean(), "WHERE modified > " + this.millis));

            foreach (Profit p in AllafenCache.getCache().connect.retrieveAll(new Profit(), ""))
            {
                this.profit = p;
            }

            this.millis = lastRefresh;
            // staticLeads is seeded from leads only when it is still empty; the copy shares the
            // same wrapper objects.
            if (startingUp == 1 && staticLeads.Count == 0)
            {
                staticLeads = new Hashtable(leads);
            }
            startingUp = 0;
        }

        /// <summary>
        /// Only non-deleted rows are fetched and dispatchBeans never removes suppliers, so a
        /// supplier deleted in the database stays cached.
        /// </summary>
        public void refreshSuppliers()
        {
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Supplier(), "WHERE deleted = 'no' order by supplier_name DESC"));
        }

        /// <summary>
        /// Re-reads all stock types with positive ids, updating cached ones in place.
        /// </summary>
        public void refreshStockTypes()
        {
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Stock_Type(), "WHERE id > 0"));
        }

        /// <summary>
        /// Re-reads all labour rates with positive ids, updating cached ones in place.
        /// </summary>
        public void refreshLabourRates()
        {
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Labour_Rate(), "WHERE id > 0"));
        }

        /// <summary>
        /// Replaces Orders and Jobs with search results: a non-empty surname searches by prefix,
        /// otherwise the id is used, and surname must not be null. The jobcard query has no deleted
        /// filter, so deleted jobcards appear, while job lines are limited to non-deleted ones.
        /// </summary>
        public void SearchOrder(int id, string surname)
        {
            this.Orders.Clear();
            Jobs.Clear();
            ArrayList retrieve = new ArrayList();
            if (surname.Length > 0)
            {
                retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE surname like '" + escapeSql(surname) + "%'");
            }
            else
            {
                retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + id);
            }

            // The order = 0 seed keeps the filter valid when nothing matched.
            string Where = "WHERE `order` = 0 ";
            foreach (Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), Where));
            dispatchBeans(retrieve);
        }

        /// <summary>
        /// Same flow as SearchOrder, but the text is matched anywhere in the named column; the
        /// column goes through quoteIdentifier and the text through escapeSql.
        /// </summary>
        public void searchOrderAdvacned(string column, string text)
        {
            this.Orders.Clear();
            Jobs.Clear();
            ArrayList retrieve = new ArrayList();

            retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE " + quoteIdentifier(column) + " like '%" + escapeSql(text) + "%'");

            
            string Where = "WHERE `order` = 0 ";
            foreach (Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), Where));
            dispatchBeans(retrieve);
        }

        /// <summary>
        /// Repair counterpart of SearchOrder: it replaces repairJobcards and RepairJobs instead of
        /// Orders and Jobs.
        /// </summary>
        public void SearchRepairOrder(int id, string surname)
        {
            repairJobcards.Clear();
            RepairJobs.Clear();
            ArrayList retrieve = new ArrayList();
            if (surname.Length > 0)
            {
                retrieve = AllafenCache.getCache().connect.retrieveAll(new Repair_Jobcard(), "WHERE surname like '" + escapeSql(surname) + "%'");
            }
            else
            {
                retrieve = AllafenCache.getCache().connect.retrieveAll(new Repair_Jobcard(), "WHERE id = " + id);
            }

            string Where = "WHERE `order` = 0 ";
            foreach (Repair_Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Repair_Jobs(), Where));
            dispatchBeans(retrieve);
        }

        /// <summary>
        /// With completed 0, creation stamps are matched: each bound is padded with nine zeros, so
        /// an eight-digit yyyyMMdd bound becomes a 17-digit yyyyMMddHHmmssfff value at midnight,
        /// and the upper bound stops at the start of the to day. Otherwise, completion_date is
        /// compared with the text exactly as given.
        /// </summary>
        public void SearchOrderDates(string from, string to, int completed)
        {
            Orders.Clear();
            Jobs.Clear();

            ArrayList retrieve = new ArrayList();
            if (completed == 0)
            {

                retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE created >= '" + escapeSql(from) + "000000000' AND created <= '" + escapeSql(to) + "000000000' AND deleted = 'no'");
            }
            else
            {
                retrieve = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE completion_date >= '" + escapeSql(from) + "' AND completion_date <= '" + escapeSql(to) + "' AND deleted = 'no'");
            }
            
            

            string Where = "WHERE `order` = 0 ";
            foreach (Jobcard j in retrieve)
            {
                Where += " or `order` = " + j.id + " AND deleted = 'no'";
            }
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Jobs(), Where));
            dispatchBeans(retrieve);
        }
        //generic methods for data
        public object[] getSalesRepEmployeesCB()
        {
            // The loop runs over a copy of the values taken up front. Hashtable order is
            // unspecified, so the reversed list follows no id or name order. Roles are matched
            // exactly, and a null role throws.
            ArrayList data = new ArrayList();
            foreach (EmployeeWrapper eg in new ArrayList(Employees.Values))
            {
                if (eg.employee.employee_role.Equals("Sales Rep"))
                {
                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(eg.employee.id, eg.employee, eg.employee.employee_name);
                    cbi.tag = eg.employee;
                    data.Add(cbi);
                }

            }
            data.Reverse();
            return data.ToArray();
        }
        /// <summary>
        /// Same as the sales-rep list, but for role Builder.
        /// </summary>
        public object[] getBuilderEmployeesCB()
        {
            ArrayList data = new ArrayList();
            foreach (EmployeeWrapper eg in new ArrayList(Employees.Values))
            {
                if (eg.employee.employee_role.Equals("Builder"))
                {
                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(eg.employee.id, eg.employee, eg.employee.employee_name);
                    cbi.tag = eg.employee;
                    data.Add(cbi);
                }

            }
            data.Reverse();
            return data.ToArray();
        }
        /// <summary>
        /// Every employee except builders, so sales reps appear here too.
        /// </summary>
        public object[] getAllEmployeesCB()
        {
            ArrayList data = new ArrayList();
            foreach (EmployeeWrapper eg in new ArrayList(Employees.Values))
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(eg.employee.id, eg.employee, eg.employee.employee_name);
                cbi.tag = eg.employee;
                if (eg.employee.employee_role != "Builder")
                {
                    data.Add(cbi);

                }

            }
            data.Reverse();
            return data.ToArray();
        }

        /// <summary>
        /// Empty until the background thread has assigned arealist.
        /// </summary>
        public object[] getAreasCB()
        {
            ArrayList data = new ArrayList();
            foreach (Area a in arealist)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(a.id, a, a.name);
                cbi.tag = a;
                data.Add(cbi);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Normal suppliers only: supplier_id 0 and not named Extra. The tag holds the wrapper,
        /// while the item value holds the raw Supplier.
        /// </summary>
        public object[] getSuppliersCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(suppliers.Values);
            all.Reverse();
            foreach (SupplierWrapper sup in all)
            {
                if (sup.supplier.supplier_name != "Extra" && sup.supplier.supplier_id == 0)
                {

                    string specials = sup.supplier.specials;

                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sup.supplier.id, sup.supplier, sup.supplier.supplier_name);
                    cbi.tag = sup;
                    data.Add(cbi);
                    
                }
            }

            return data.ToArray();
        }

        /// <summary>
        /// Other half of the supplier split: supplier_id above 0, or the Extra supplier itself. A
        /// supplier with a negative supplier_id and another name appears in neither list.
        /// </summary>
        public object[] getExtraSuppliersCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(suppliers.Values);
            all.Reverse();
            foreach (SupplierWrapper sup in all)
            {
                if (sup.supplier.supplier_id > 0 || sup.supplier.supplier_name == "Extra")
                {
                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sup.supplier.id, sup.supplier, sup.supplier.supplier_name);
                    cbi.tag = sup;
                    data.Add(cbi);

                }
            }

            return data.ToArray();
        }

        /// <summary>
        /// The tag is the raw record here, because these lookup tables store records, not wrappers.
        /// </summary>
        public object[] getHearAboutUsCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(hearAboutUs.Values);
            all.Reverse();
            foreach (Hear_about_us sup in all)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sup.id, sup, sup.name);
                cbi.tag = sup;
                data.Add(cbi);
            }

            return data.ToArray();
        }

        public object[] getLeadTypeCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(leadType.Values);
            all.Reverse();
            foreach (Lead_type sup in all)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sup.id, sup, sup.name);
                cbi.tag = sup;
                data.Add(cbi);
            }

            return data.ToArray();
        }

        public object[] getToCleanCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(toClean.Values);
            all.Reverse();
            foreach (To_clean sup in all)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sup.id, sup, sup.name);
                cbi.tag = sup;
                data.Add(cbi);
            }

            return data.ToArray();
        }

        /// <summary>
        /// The tag is the wrapper, and the item value is the raw labour rate.
        /// </summary>
        public object[] getLabourRatesCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(labourRates.Values);
            all.Reverse();
            foreach (LabourRateWrapper lr in all)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(lr.labourRate.id, lr.labourRate, lr.labourRate.name);
                cbi.tag = lr;
                data.Add(cbi);
            }
            return data.ToArray();
        }

        public object[] getStockTypesCB()
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(StockTypes.Values);
            all.Reverse();
            foreach (StockTypeWrapper stw in all)
            {
                Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(stw.stockType.id, stw.stockType, stw.stockType.name);
                cbi.tag = stw;
                data.Add(cbi);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Only stock whose supplier field equals the given id; the item text is the stock code,
        /// not the name.
        /// </summary>
        public object[] getStockCB(int SupplierId)
        {
            ArrayList data = new ArrayList();
            ArrayList all = new ArrayList(Stock.Values);
            all.Reverse();
            foreach (StockWrapper sw in all)
            {
                if (sw.stock.supplier == SupplierId)
                {
                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(sw.stock.id, sw.stock, sw.stock.stock_code);
                    cbi.tag = sw;
                    data.Add(cbi);
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// Suburbs of one area; every item gets id 0, so callers must use the tag to tell suburbs
        /// apart.
        /// </summary>
        public object[] getSuburbsCB(int area)
        {
            ArrayList data = new ArrayList();
            foreach (Suburb sw in suburblist)
            {
                if (sw.area == area)
                {
                    Allafen.Orders.ComboBoxItem cbi = new Allafen.Orders.ComboBoxItem(0, sw, sw.name);
                    cbi.tag = sw;
                    data.Add(cbi);
                }

            }
            return data.ToArray();
        }

        //create areas and suburbs for map selection
        public void createAreaAndSuburb()
        {
            // Runs on the thread started by the constructor; the lists are replaced by reference
            // after the populator has finished, rather than filled in place.
            PopulateAreaAndSuburb p = new PopulateAreaAndSuburb();
            p.createAreaAndSuburb();
            this.suburblist = p.suburblist;
            this.arealist = p.arealist;
        }

        /// <summary>
        /// Expects a value cut at the hour, in a form such as yyyy-MM-dd HH, because :00:00 is
        /// appended before parsing. The output shows the month abbreviation, day, two-digit year,
        /// then the 24-hour hour and AM/PM marker. An empty string gives the fallback text.
        /// </summary>
        public string returnDateStringLastUpdated(string date)
        {
            if (date != "")
            {
                DateTime d = Convert.ToDateTime(date + ":00:00");
                return d.ToString("MMM-dd-yy | HH tt");
            }
            else
            {
                return "No last update";
            }
        }

        /// <summary>
        /// Rounds to three decimals with midpoints away from zero, then always up to whole cents by
        /// ceiling. Example: 12.3441 becomes 12.344, times 100 is 1234.4, ceiling 1235, giving
        /// 12.35. Negative values move toward zero: -1.234 gives -1.23. N2 applies the current
        /// culture's grouping and decimal marks; unparsable input returns 0 with no decimals.
        /// </summary>
        public string returnPriceInRands(string value)
        {
            try
            {
                decimal d = Math.Round((decimal)Convert.ToDouble(value), 3, MidpointRounding.AwayFromZero);
                double multiplier = Math.Pow(10.0, Convert.ToDouble(2));
                decimal roundedValue = Math.Ceiling(d * (decimal)multiplier) / (decimal)multiplier;
                return string.Format("{0:N2}", roundedValue);
            }
            catch
            {
                return "0";
            }
        }

        public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            try
            {
                double result;
                result = Convert.ToDouble(val);
                return true;
            }
            catch
            { 
                return false;
            }
        }
        

        /// <summary>
        /// Fills leadsSearched without touching leads. Type 1 looks up an integer id, and
        /// non-numeric text runs no query and gives no results; type 2 matches a surname prefix;
        /// other types just clear the results. Deleted leads are not filtered out.
        /// </summary>
        public void searchLeads(int searchType, string searchCondition)
        {
            ArrayList leadSearch = new ArrayList(); 
            
            if(searchType == 1)
            {
                int leadId;
                if (int.TryParse(searchCondition, out leadId))
                {
                    leadSearch = AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = " + leadId);
                }
            }
            if(searchType == 2)
            {
                leadSearch = AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE surname like '" + escapeSql(searchCondition) + "%'");
            }

            leadsSearched.Clear();
            foreach (Object o in leadSearch)
            {
                LeadsWrapper leadW = new LeadsWrapper((Leads)o);
                this.leadsSearched.Add(leadW.leads.id, leadW);
            }
        }

        /// <summary>
        /// MailAddress throws for null, empty or malformed input, and any exception is reported as
        /// invalid; forms with a display name that MailAddress accepts count as valid.
        /// </summary>
        public bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces leads with leads loaded this month that are not complete 3 and not non-leads,
        /// plus every lead with complete 0 and non_lead 0 from any month, since AND binds tighter
        /// than OR. LeadTypeToCache is left as it is, so deleted leads are dropped unless it is 2.
        /// </summary>
        public void refreshLeads()
        {
            leads.Clear();
            dispatchBeans(AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + DateTime.Today.ToString("yyy-MM") + "%' AND complete != 3 AND non_lead = 0 or `complete` = 0 AND non_lead = 0"));
        }

        /// <summary>
        /// Builds a flat copy of a stock record merged with the pricing settings; profit values are
        /// read from the cache singleton's wrapper, whose profit must already be loaded.
        /// </summary>
        public stock_as_is returnstockasis(Stock st)
        {
            stock_as_is s = new stock_as_is();
            s.supplier = st.supplier;
            s.stock_code = st.stock_code;
            s.type = st.type;
            s.colour = st.colour;
            s.size = st.size;
            s.comments = st.comments;

            s.bricks_per_square_metre = st.bricks_per_square_metre;
            s.price_per_1000_bricks = st.price_per_1000_bricks;
            s.bricks_in_pallet = st.bricks_in_pallet;
            s.wastage = st.wastage;
            s.brick_price_type = st.brick_price_type;
            s.stock_type = st.stock_type;
            s.labour_rate_type = st.labour_rate_type;
            s.brick_type = st.brick_type;
            s.special = st.special;
            s.unavailable = st.unavailable;
            s.print_on_list = st.print_on_list;
            s.can_place_order = st.can_place_order;
            s.discontinued = st.discontinued;
            s.with_effect_from = st.with_effect_from;
            s.special_expires = st.special_expires;

            s.rands_labour = st.rands_labour;
            s.rands_brick = st.rands_brick;
            s.rands_wastage_amount_in_rands = st.rands_wastage_amount_in_rands;
            s.rands_cartage = st.rands_cartage;
            s.last_updated = st.last_updated;
            s.commercial_rands_labour = st.commercial_rands_labour;
            s.commercial_rands_cartage = st.commercial_rands_cartage;
            s.name = st.name;
            s.profit = st.profit;

            s.price_at_0 = st.price_at_0;
            s.price_at_5 = st.price_at_5;
            s.price_at_10 = st.price_at_10;
            s.price_at_15 = st.price_at_15;

            s.comm_price = st.comm_price;

            s.automatic = st.automatic;
            s.extra_commission = st.extra_commission;
            s.petrol = st.petrol;
            s.cartage_stock = st.cartage_stock;
            s.rubble = st.rubble;
            s.profit_only = st.profit_only;

            s.commercial_rands_per_m2 = AllafenCache.getCache().AllafenWrapper.profit.commercial_rands_per_m2;
            // When special is 0, every percentage comes from the shared profit row. Otherwise the
            // stock's own special values fill all four residential tiers, all four override tiers,
            // every commission field and construction. Funds, commercial funds, commercial
            // construction and the commercial override still come from profit.
            if (st.special == 0)
            {
                s.residential_percent_zero = AllafenCache.getCache().AllafenWrapper.profit.residential_percent_zero;
                s.residential_percent_five = AllafenCache.getCache().AllafenWrapper.profit.residential_percent_five;
                s.residential_percent_ten = AllafenCache.getCache().AllafenWrapper.profit.residential_percent_ten;
                s.residential_percent_fifteen = AllafenCache.getCache().AllafenWrapper.profit.residential_percent_fifteen;
                s.funds = AllafenCache.getCache().AllafenWrapper.profit.funds;
                s.construction = AllafenCache.getCache().AllafenWrapper.profit.construction;
                s.commercial_funds = AllafenCache.getCache().AllafenWrapper.profit.commercial_funds;

                s.commercial_construction = AllafenCache.getCache().AllafenWrapper.profit.commercial_construction;
                s.over_ride_percent_zero = AllafenCache.getCache().AllafenWrapper.profit.over_ride_percent_zero;
                s.over_ride_percent_five = AllafenCache.getCache().AllafenWrapper.profit.over_ride_percent_five;
                s.over_ride_percent_ten = AllafenCache.getCache().AllafenWrapper.profit.over_ride_percent_ten;
                s.over_ride_percent_fifteen = AllafenCache.getCache().AllafenWrapper.profit.over_ride_percent_fifteen;
                s.over_ride_commercial = AllafenCache.getCache().AllafenWrapper.profit.over_ride_commercial;
                s.commercial_comm = AllafenCache.getCache().AllafenWrapper.profit.commercial_comm;

                s.comm_percent_zero = AllafenCache.getCache().AllafenWrapper.profit.comm_percent_zero;
                s.comm_percent_five = AllafenCache.getCache().AllafenWrapper.profit.comm_percent_five;
                s.comm_percent_ten = AllafenCache.getCache().AllafenWrapper.profit.comm_percent_ten;
                s.comm_percent_fifteen = AllafenCache.getCache().AllafenWrapper.profit.comm_percent_fifteen;

            }
            else
            {
                s.residential_percent_zero = st.special_prof;
                s.residential_percent_five = st.special_prof;
                s.residential_percent_ten = st.special_prof;
                s.residential_percent_fifteen = st.special_prof;
                s.funds = AllafenCache.getCache().AllafenWrapper.profit.funds;
                s.construction = st.special_cons;
                s.commercial_funds = AllafenCache.getCache().AllafenWrapper.profit.commercial_funds;
                s.commercial_construction = AllafenCache.getCache().AllafenWrapper.profit.commercial_construction;

                s.over_ride_percent_zero = st.special_over;
                s.over_ride_percent_five = st.special_over;
                s.over_ride_percent_ten = st.special_over;
                s.over_ride_percent_fifteen = st.special_over;
                s.over_ride_commercial = AllafenCache.getCache().AllafenWrapper.profit.over_ride_commercial;

                s.commercial_comm = st.special_comm;
                s.comm_percent_zero = st.special_comm;
                s.comm_percent_five = st.special_comm;
                s.comm_percent_ten = st.special_comm;
                s.comm_percent_fifteen = st.special_comm;





            }




            return s;
        }

        /// <summary>
        /// Creates the file folder and its subfolder named on the singleton's wrapper if missing,
        /// then saves the email logo into the folder given by file, which these checks do not
        /// create.
        /// </summary>
        public void CopyResource(string file)
        {
            

            if (!System.IO.Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations))
            {
                System.IO.Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations);
            }

            if (!System.IO.Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + AllafenCache.getCache().AllafenWrapper.subDirectory))
            {
                System.IO.Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + AllafenCache.getCache().AllafenWrapper.subDirectory);
            }

            Allafen.Properties.Resources.EmailLogo.Save(file + "\\EmailLogo.jpg");


        }


    }
}
