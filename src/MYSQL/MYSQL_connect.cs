using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Allafen.MYSQL
{
    /// <summary>
    /// Maps rows to objects by reflection. The table is the lowercase name of the object's class,
    /// and each column fills the public read-write property of the same name. The connection,
    /// command and reader live in fields that every call overwrites, so an instance serves one call
    /// at a time.
    /// </summary>
    internal class MYSQL_connect
    {
        private MySqlCommand command;
        private MySqlConnection connection;
        private MySqlDataReader Reader;

        public ArrayList Bean = new ArrayList();

        /// <summary>
        /// Only the prototype's type is used; its values are never read. Any failure is shown to
        /// the user and an empty list is returned instead of throwing.
        /// </summary>
        public ArrayList retrieveAll(object prototype, string queryString)
        {
            var result = new ArrayList();

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                // queryString is appended as-is after the table name, so it carries its own WHERE
                // or ORDER BY clause. An empty string selects every row.
                command.CommandText = "SELECT * FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR ON READ!\nPlease contact support");
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }


        /// <summary>
        /// Only rands_cartage is selected, so every other property of the returned objects keeps
        /// its default. Errors are rethrown to the caller.
        /// </summary>
        public ArrayList retrieveAllJobsJustCartage(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT rands_cartage FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }


        public ArrayList retrieveOutstandingStockOrders(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT stockName FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }

        /// <summary>
        /// COUNT(*) comes back as a 64-bit value, and Convert.ToInt32 throws if it is beyond int
        /// range. Errors are rethrown to the caller.
        /// </summary>
        public int getCountOforders(object prototype, string queryString)
        {
            int countOfCurrentOrders = 0;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT COUNT(*) FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                countOfCurrentOrders = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return countOfCurrentOrders;
        }

        public ArrayList retrieveAllJobsGrossProfit(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT rands_labour FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }

        public ArrayList retrieveAllGrossProfit(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                // Only these columns are filled; properties with no matching column keep their
                // defaults.
                command.CommandText = "SELECT id, profit, extra_cartage, extra_brick_added, payment_due, completion_date, total_com, override_amount, first_names, allocated_to, surname, sale_price, contract_price FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }

        public ArrayList retrieveAllSuppliers(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT id, supplier_name FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }

        public ArrayList retrieveAllStock(object prototype, string queryString)
        {
            var result = Bean;

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT stock_code, `type`, colour, size, name, price_at_0, price_at_5, price_at_10, price_at_15, comm_price, special, brick_only_special, special_expires FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                result = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return result;
        }

        /// <summary>
        /// Behaves like retrieveAll: errors are shown to the user and an empty list is returned.
        /// </summary>
        public ArrayList retrieveEfile(object prototype, string queryString)
        {
            var results = new ArrayList();

            try
            {
                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open

                var type = prototype.GetType();

                command.CommandText = "SELECT * FROM `" + type.Name.ToLower() + "` " + queryString; //build the command

                connection.Open(); //open connection
                Reader = command.ExecuteReader(); // Write the values to a reader
                results = returnObjectData(prototype, Reader); //send out reader and object to the  function to get data essembled to an object array
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR ON READ!\nPlease contact support");
            }
            finally
            {
                connection.Close(); // close the connection
            } //end of trycatch 
            return results;
        }

        /// <summary>
        /// Chooses between insert and update from the "id" property. A value of 0 inserts, and so
        /// does null, because Convert.ToInt32 turns null into 0. Any other value updates. Without
        /// an id property nothing is saved and null is returned.
        /// </summary>
        public object save(object record) //save changes to retrieved or otherwise populated object object
        {
            object result = null;

            //get the object type
            var objType = record.GetType();

            //the property of the object 
            var propertyInfo = objType.GetProperties()
                           .Where(p => p.CanRead && p.CanWrite);

            //foreach of the ptoperties saved in the class
            foreach (var prop in propertyInfo)
            {
                if (prop.Name == "id") //determine if we are updating or inserting
                {
                    if (Convert.ToInt32(prop.GetValue(record, null)) == 0)
                    {
                        // Returns the row as read back from the database, or null if the insert
                        // failed.
                        result = write(record);

                        break;
                    }
                    else
                    {
                        // An update returns the caller's own object, not a reread row, so its
                        // modified value is not refreshed.
                        result = record;

                        update(record);
                        break;
                    }
                }
            } //end for each prop in properties

            return result;
        } //end if save


        /// <summary>
        /// Inserts by position, not by column name. The table's columns must be id, created,
        /// modified, deleted, then the remaining properties in the order GetProperties returns
        /// them. Errors are shown to the user and null is returned.
        /// </summary>
        public object write(object record) //insert a new populated object
        {
            object result = null;
            try
            {
                //get the object type
                var objType = record.GetType();

                //generate timestamp
                var ymdTime = DateTime.Now;
                // Local time as a 17-digit number whose digits read year, month, day, hour,
                // minute, second and millisecond, so a later moment gives a larger value.
                // Seventeen digits fit well within a long.
                var epoch = long.Parse(ymdTime.ToString("yyyyMMddHHmmssfff"));

                connection = openConnection(); //must open a connection everytime
                command = connection.CreateCommand(); // always create a command when a connection is open
                // Closing a connection that was never opened does nothing, so Open always starts
                // from the closed state.
                connection.Close(); //make sure the connection is closed
                connection.Open(); //open connection

                var command_string = "INSERT INTO `" + objType.Name.ToLower() + "` VALUES(";

                //the property of the object 
                var properties = record.GetType().GetProperties()
                               .Where(p => p.CanRead && p.CanWrite);

                //build the insert statements
                command_string = command_string + "@id, @created, @modified, @deleted ";
                // id, created, modified and deleted already head the placeholder list, so they are
                // skipped here to avoid duplicates.
                foreach (var prop in properties)
                {
                    switch (prop.Name)
                    {
                        case "id":
                        case "modified":
                        case "created":
                        case "deleted":
                            break;

                        default:
                            command_string = command_string + ", @" + prop.Name;
                            break;

                    } //end switch 
                } //end fo each
                command_string = command_string + ")"; //close the command string

                //set the command and prepare 
                command.CommandText = command_string;
                command.Prepare();

                //loop threw the props and set the parameter variables
                foreach (var prop in properties)
                {
                    var formatValue = "";

                    try
                    {
                        // A null property throws here, and formatValue stays an empty string.
                        formatValue = prop.GetValue(record, null).ToString();
                    }
                    catch { }

                    switch (prop.Name)
                    {
                        case "created":
                        case "modified":
                            // created and modified always take the insert time, whatever the
                            // object held.
                            formatValue = epoch.ToString();
                            break;

                    } //end switb

                    // A null value is bound as an empty string, not as SQL NULL. For created and
                    // modified it is bound as the timestamp.
                    if (prop.GetValue(record, null) == null)
                    {
                        command.Parameters.AddWithValue("@" + prop.Name.ToString(), formatValue);                         
                    }
                    else
                    {
                        switch (prop.Name)
                        {
                            case "created":
                            case "modified":
                                command.Parameters.AddWithValue("@" + prop.Name.ToString(), formatValue);
                                break;

                            default:
                                command.Parameters.AddWithValue("@" + prop.Name.ToString(), prop.GetValue(record, null));
                                break;
                        } //end switchh
                    } //end if

                } //end of foeach

                //execute the script
                command.ExecuteNonQuery();

                //read back the row by this insert's own id: the newest row may be another client's
                var read = new MySqlCommand("SELECT * FROM `" + objType.Name.ToLower() + "` WHERE id = @insertedId", connection);
                // LastInsertedId is the auto-increment id this command generated on this
                // connection.
                read.Parameters.AddWithValue("@insertedId", command.LastInsertedId);
                // Indexing [0] throws if the row cannot be read back; the catch then leaves the
                // result null.
                result = returnObjectData(record, read.ExecuteReader())[0];
                connection.Close(); //close the connection
            }
            catch (Exception er)
            {
                MessageBox.Show("ERROR ON SAVE!\nPlease contact support");
            }
            finally
            {
                connection.Close(); //close the connection
            }

            return result;
        }

        /// <summary>
        /// Writes every property except id, created and modified, so deleted is included. modified
        /// is set to the current timestamp in the same statement. Errors are shown to the user and
        /// not rethrown.
        /// </summary>
        public void update(object record)
        {
            try
            {
                connection = openConnection(); //must open a connection everytime
                connection.Close(); //make sure the connection is closed
                connection.Open(); //open
                command = connection.CreateCommand(); // alwaya create a command when a connection is open

                //get the object type
                var type = record.GetType();

                //generate timestamp
                var ymdTime = DateTime.Now;
                var epoch = long.Parse(ymdTime.ToString("yyyyMMddHHmmssfff"));

                //build the update
                var update_string = "UPDATE " + type.Name.ToString().ToLower() + " SET ";

                //the property of the object 
                IList<PropertyInfo> props = new List<PropertyInfo>(type.GetProperties());

                var parameterName = "";
                int propsCount = props.Count, propsCounter = 0;
                var id = "";

                foreach (PropertyInfo prop in props) //build the columns 
                {
                    propsCounter++;

                    Console.WriteLine(prop.Name); //output to console

                    if ((prop.Name != "id") && (prop.Name != "created") && (prop.Name != "modified"))
                    {
                        var propObj = prop.GetValue(record, null);
                        var propName = prop.Name.ToString();

                        parameterName = "@" + propName;

                        update_string = update_string + "`" + propName + "` = " + parameterName + " ";
                    }

                    // A comma follows each written column unless it belongs to the last property;
                    // the modified clause below brings its own leading comma.
                    if ((prop.Name != "id") && (prop.Name != "created") && (prop.Name != "modified") && (propsCounter != propsCount))
                    {
                        update_string = update_string + ", ";
                    }

                    if (prop.Name == "id") //ge the incremental id
                    {
                        // The id value is placed into the WHERE clause as text.
                        id = prop.GetValue(record, null).ToString();
                    } //end if

                } //end of foreach

                // For a last column named name and id 42 this ends "`name` = @name , modified =
                // <17-digit timestamp> WHERE id = 42".
                update_string = update_string + ", modified = " + epoch + " WHERE id = " + id;

                //set the command and prepare it...
                foreach (PropertyInfo prop in props) //loop threw the props and set the parameter variables
                {
                    command.CommandText = update_string;
                    command.Prepare();

                    if ((prop.Name != "id") && (prop.Name != "created") && (prop.Name != "modified"))
                    {
                        var propObj = prop.GetValue(record, null);
                        var propName = prop.Name.ToString();

                        parameterName = "@" + propName;

                        try
                        {
                            if (propObj == null)
                            {
                                command.Parameters.AddWithValue("@" + propName, null);
                            }
                            else
                            {
                                command.Parameters.AddWithValue(parameterName, propObj);
                            }
                        }
                        catch
                        {
                            command.Parameters.AddWithValue(parameterName, propObj.ToString());
                        }

                    } //end if
                } //end of foeach

                command.ExecuteNonQuery();
                return;

            } //end of try
            catch (Exception er)
            {
                MessageBox.Show("ERROR ON SAVE!\nPlease contact support");
            }
            finally
            {
                connection.Close(); //close the connection
            }
        } //end of update

        /// <summary>
        /// Returns the connection unopened; callers open it themselves. The server name comes from
        /// this user's application registry key and defaults to empty, and appending "" turns a
        /// null into an empty string. If construction fails, the field keeps its previous
        /// connection, and that one is returned.
        /// </summary>
        public MySqlConnection openConnection()
        {
            try
            {
                var server = Application.UserAppDataRegistry.GetValue("SERVER", "") + "";
                var connectionString = "SERVER = " + server + "; DATABASE = allafen; UID = DB_USER; PASSWORD = DB_PASSWORD";

                connection = new MySqlConnection(connectionString);
            }            
            catch
            {
                closeConnection();
            }
            
            return connection;
        } //end of open connection

        public void closeConnection()
        {
            connection.Close();
        } //end of close connection

        /// <summary>
        /// Reads every remaining row of the reader. The prototype's type needs a public
        /// parameterless constructor for Activator.CreateInstance. Column-to-property matching is
        /// case-sensitive: columns without a property are skipped, and properties without a column
        /// keep their defaults.
        /// </summary>
        public ArrayList returnObjectData(object prototype, MySqlDataReader read)
        {
            //now allocated all the data to the objects
            //we need to create an arraylist with all the properties of the datareader
            var result = new ArrayList();
            var objType = prototype.GetType();

            //loop threw our datareader
            while (read.Read())
            {
                var newObject = Activator.CreateInstance(objType);

                //the property of the object 
                var propertyInfo = newObject.GetType()
                               .GetProperties()
                               .Where(p => p.CanRead && p.CanWrite);

                //now read each individual row and parse the values to the object
                for (var j = 0; j < read.FieldCount; j++)
                {
                    var fieldName = read.GetName(j);

                    foreach (var propInfo in propertyInfo)
                    {
                        if (propInfo.Name == fieldName) //we have a match
                        {
                            switch (propInfo.Name)
                            {
                                case "created":
                                case "modified":
                                    try
                                    {
                                        var valueString = Convert.ToString(read[j]);
                                        // created and modified are stored as numbers. A value that
                                        // does not convert leaves the property at its default;
                                        // NULL, for example, becomes an empty string and fails to
                                        // convert.
                                        propInfo.SetValue(newObject, Convert.ToInt64(valueString), null); //set the value of that field
                                    }
                                    catch
                                    {
                                        break;
                                    }
                                    break;

                                default:
                                    // DBNull becomes null, so reference and nullable properties
                                    // read as null.
                                    propInfo.SetValue(newObject, read.IsDBNull(j) ? null : read[j], null); //set the value of that field
                                    break;
                            } //end fo switch
                            // Property names are unique, so the search stops at the first match.
                            break; //we out of here! we want to try find the next value            
                        } //end of if

                    } //end of foreach propInfo
                } //end of for loop 

                result.Add(newObject); //add the result to the result array to be returned
            }  //end of while

            return result;
        } //end of returnObjectData()     

        /// <summary>
        /// Any failure to build or open the connection returns false.
        /// </summary>
        public Boolean testConnection()
        {
            Boolean response = false;

            try
            {
                connection = openConnection(); //must open a connection everytime
                connection.Open(); //open connection

            if (connection.State == System.Data.ConnectionState.Open)
                {
                    response = true;
                }
            }
            catch (Exception er)
            {
            }
            finally
            {
                connection.Close(); //close the connection
            }; //end of trycatch 

            return response;
        }

        //runupdates
        public void RunUpdates(ArrayList lines)
        {
            try
            {
                foreach (string sql in lines)
                {
                    try
                    {
                        connection = openConnection(); //must open a connection everytime
                        command = connection.CreateCommand(); // always create a command when a connection is open                
                        command.CommandText = sql; //set the commmand

                        connection.Open(); //open connection
                        command.ExecuteNonQuery(); //send out query
                        closeConnection();
                    }
                    catch
                    {
                        closeConnection();
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                closeConnection();
            }
        }
    } //end of class    
} //end of namespace
