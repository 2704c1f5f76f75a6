/*
 * Walks a form's control tree recursively and builds XmlForm records whose names are dotted paths
 * from the parent's name. For example, a child "panel1" under "Main" becomes "Main.panel1".
 * Records with non-empty text are collected in one flat list. XmlForm is an XML-serializable
 * record of name, text and a nested list of records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace WELNORA.Forms
{
    public class FormBase:Form
    {
        /// <summary>
        /// Flat collection filled by ForeachAllControls; nested records are added here rather than
        /// to their parent's List.
        /// </summary>
        List<XmlForm> list = new List<XmlForm>();

        private void ForeachAllControls(System.Windows.Forms.Control control, ref XmlForm obj)
        {
            foreach (System.Windows.Forms.Control con in control.Controls)
            {
                XmlForm form = new XmlForm();
                form.Name = obj.Name + "." + con.Name;
                form.Text = con.Text;

                // Children are visited before the current control's record is added to list, so
                // descendants appear in list ahead of their ancestors.
                ForeachAllControls(con, ref form);
                Console.WriteLine(form.Name + " " + form.Text);

                if (con.Text != string.Empty)
                {
                    list.Add(form);
                }
            }
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            

            this.SuspendLayout();
            // 
            // FormBase1
            // 
            this.ClientSize = new System.Drawing.Size(706, 469);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBase1";
            this.ResumeLayout(false);

        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
    }
    [Serializable]
    [XmlType(TypeName = "XmlForm")]
    public class XmlForm
    {
        [XmlAttribute]
        public string Name
        {
            get;
            set;
        }
        [XmlAttribute]
        public string Text
        {
            get;
            set;
        }
        /// <summary>
        /// Serialized as an XML element named XmlForm that holds the child records.
        /// </summary>
        [XmlArray("XmlForm")]
        public List<XmlForm> List
        {
            get;
            set;
        }
    }
}
