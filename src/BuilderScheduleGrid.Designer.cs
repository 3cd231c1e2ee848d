namespace Allafen
{
    partial class BuilderScheduleGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the container; a finalizer pass skips managed
            // components and goes straight to the base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whether or not components exist, so the panel's own handle is released
            // too.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BuilderScheduleGrid
            // 
            this.ResumeLayout(false);

        }

        #endregion
    }
}
