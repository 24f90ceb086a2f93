/*
 * Test window that starts and stops a LocatorServiceHandler and shows text messages in a list box.
 * The Start and Stop buttons create and dispose the handler, and at most one handler exists at a
 * time. Service_DataReceived accepts lines from any thread and passes them to SetLabelText, which
 * moves them onto the UI thread and inserts them at the top of the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaNex
{
    class Form1 : Form
    {
        #region Private Members

        /// <summary>
        /// Null until Start is clicked, and again after Stop.
        /// </summary>
        private LocatorServiceHandler locator;
        private IContainer components;
        private Button startServiceButton;
        private Button stopServiceButton;
        private ListBox dataListBox;
        private Button clearListButton;
        /// <summary>
        /// Once the list holds more than 10000 entries, the next insert clears it. For example,
        /// entry 10002 arrives and the list restarts at 1.
        /// </summary>
        private int MAX_ITEMS = 10000;//Limit the number of items in the log so we don't create a serious memory problem -
        private void StartServiceButton_Click(object sender, EventArgs e)
        {
            // A handler that is still running is disposed before the new one is made, so repeated
            // Start clicks replace it.
            if (locator != null)
            {
                locator.Dispose();
            }
            locator = new LocatorServiceHandler();
            locator.StartService();
        }

        private void StopServiceButton_Click(object sender, EventArgs e)
        {
            if (locator != null)
            {
                locator.Dispose();
                // Cleared so a second Stop click does nothing.
                locator = null;
            }
        }

        private delegate void _SetLabelText(string value);
        /// <summary>
        /// When called off the UI thread it re-queues itself through BeginInvoke, and that second
        /// call takes the else branch.
        /// </summary>
        private void SetLabelText(string value)
        {
            if (this.InvokeRequired)
            {
                // Log lines arrive on socket threads. BeginInvoke moves them to the UI thread
                // without blocking the sender.
                this.BeginInvoke(new _SetLabelText(SetLabelText), value);

            }
            else
            {
                if (dataListBox.Items.Count > MAX_ITEMS)
                {
                    dataListBox.Items.Clear();
                }
                // Newest entry on top.
                dataListBox.Items.Insert(0, value);
            }
        }
        #endregion
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Safe to call from any thread, because SetLabelText does the marshalling.
        /// </summary>
        internal void Service_DataReceived(string message)
        {
            SetLabelText(message);
        }

        private void ClearListButton_Click(object sender, EventArgs e)
        {
            dataListBox.Items.Clear();
            // Forces a collection right after clearing, so memory held by the removed entries can
            // be reclaimed at once.
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three buttons and the list box, hooks up the click handlers and places them.
        /// SuspendLayout and ResumeLayout hold back layout until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.startServiceButton = new Button();
            this.stopServiceButton = new Button();
            this.dataListBox = new ListBox();
            this.clearListButton = new Button();
            this.SuspendLayout();
            // 
            // startServiceButton
            // 
            this.startServiceButton.Location = new Point(12, 12);
            this.startServiceButton.Name = "startServiceButton";
            this.startServiceButton.Size = new Size(80, 25);
            this.startServiceButton.TabIndex = 0;
            this.startServiceButton.Text = "Start Service";
            this.startServiceButton.UseVisualStyleBackColor = true;
            this.startServiceButton.Click += new EventHandler(this.StartServiceButton_Click);
            // 
            // stopServiceButton
            // 
            this.stopServiceButton.Location = new Point(98, 12);
            this.stopServiceButton.Name = "stopServiceButton";
            this.stopServiceButton.Size = new Size(80, 25);
            this.stopServiceButton.TabIndex = 1;
            this.stopServiceButton.Text = "Stop Service";
            this.stopServiceButton.UseVisualStyleBackColor = true;
            this.stopServiceButton.Click += new EventHandler(this.StopServiceButton_Click);
            // 
            // dataListBox
            // 
            this.dataListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataListBox.FormattingEnabled = true;
            this.dataListBox.Location = new Point(12, 43);
            this.dataListBox.Name = "dataListBox";
            this.dataListBox.SelectionMode = SelectionMode.MultiExtended;
            this.dataListBox.Size = new Size(760, 498);
            this.dataListBox.TabIndex = 2;
            // 
            // clearListButton
            // 
            this.clearListButton.Location = new Point(184, 12);
            this.clearListButton.Name = "clearListButton";
            this.clearListButton.Size = new Size(80, 25);
            this.clearListButton.TabIndex = 3;
            this.clearListButton.Text = "Clear List";
            this.clearListButton.UseVisualStyleBackColor = true;
            this.clearListButton.Click += new EventHandler(this.ClearListButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.clearListButton);
            this.Controls.Add(this.dataListBox);
            this.Controls.Add(this.stopServiceButton);
            this.Controls.Add(this.startServiceButton);
            this.Name = "Form1";
            this.Text = "LorneDex Locator Service Test App";
            this.ResumeLayout(false);
        }

    }
}
