/*
 * Edits a chain of grabbers that hang off the connection: the connection's Input is the head, each
 * grabber's Input is the next one, and the last grabber is treated as the source. The right-hand
 * list shows the chain reversed, with the source on top and the head just above a trailing "(End)"
 * row, and the helpers convert between list rows and positions from the head. The Add, Replace,
 * Remove, Up and Down actions relink the live chain through RemoveGrabber and the two Insert
 * helpers, then ChainChanged rebuilds the list and property tabs and re-evaluates which buttons
 * are enabled. The connection's XML is captured on Load and read back when the dialog closes with
 * any result other than OK. OK and Apply ask each grabber property tab to apply its pending
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Modal editor for a GrabberConnection; the first tab is the fixed configuration page, and
    /// every later tab belongs to a grabber in the chain.
    /// </summary>
    public class GrabberDialog : Form
    {
        GrabberConnection m_connection;               // Connection managed by this dialog.
        GrabbersAvailable m_grabbersAvailable;        // All of the possible Grabbers we know about.
        /// <summary>
        /// Snapshot written on Load and left positioned at its start, so
        /// RestoreInitialConfiguration can read it from the beginning; it stays null until Load
        /// runs.
        /// </summary>
        MemoryStream m_initialGrabberConfiguration;   // Saved configuration xml.

        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.TabControl m_grabberTabControl;
        private System.Windows.Forms.TabPage m_tabPageConfig;
        private System.Windows.Forms.ListView m_listConfig;
        private System.Windows.Forms.ImageList m_grabberIcons;
        private System.Windows.Forms.Button m_btnConfigDown;
        private System.Windows.Forms.Button m_btnConfigUp;
        private System.Windows.Forms.Button m_btnConfigRemove;
        private System.Windows.Forms.Button m_btnConfigReplace;
        private System.Windows.Forms.Button m_btnConfigAdd;
        private System.Windows.Forms.ListView m_listAvailable;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Button btnApply;
        private System.ComponentModel.IContainer components;

        public GrabberDialog(GrabberConnection connection)
        {
            m_connection = connection;

            try
            {
                // Any exception from here on disposes the partly built form before rethrowing, so
                // the components container and its image list and tooltip are released.
                InitializeComponent();

                m_grabbersAvailable = new GrabbersAvailable();

                foreach (string name in m_grabbersAvailable.Names)
                {
                    // Icons are keyed by grabber name; ShowChain and ShowInstalled pass the same
                    // name as each row's image key, which is how rows find their icons.
                    m_grabberIcons.Images.Add(name, m_grabbersAvailable[name]);
                }

                m_toolTip.SetToolTip(m_btnConfigAdd, "Add selected item to configuration");
                m_toolTip.SetToolTip(m_btnConfigReplace, "Replace selected item in configuration");
                m_toolTip.SetToolTip(m_btnConfigRemove, "Remove from configuration");
                m_toolTip.SetToolTip(m_btnConfigUp, "Move selected item down in configuration");
                m_toolTip.SetToolTip(m_btnConfigDown, "Move selected item up in configuration");

                // Starts with source types only, which matches what the configuration-selection
                // handler shows when the chain is empty.
                ShowInstalled(GrabberType.Source);
                ShowChain();
                EnableButtons();
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Available Grabbers.
        /// </summary>
        public GrabbersAvailable          GrabbersAvailable                             { get { return m_grabbersAvailable; } }

        /// <summary>
        /// Apply changes on OK, otherwise restore the initial configuration.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The base call raises the Closing event first; the branch below then chooses between
            // committing and rolling back.
            base.OnClosing(e);

            if (DialogResult == DialogResult.OK)
            {
                // A tab that refuses its changes cancels the close, so the user stays in the
                // dialog with the edits still in place.
                if (!ApplyAllChanges())
                    e.Cancel = true;
            }
            else
            {
                // Chain edits are applied to the connection as soon as they are made, so any close
                // other than OK rolls them back from the snapshot.
                RestoreInitialConfiguration();
            }
        }

        #region private Windows Forms Designer code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrabberDialog));
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_grabberTabControl = new System.Windows.Forms.TabControl();
            this.m_tabPageConfig = new System.Windows.Forms.TabPage();
            this.m_btnConfigDown = new System.Windows.Forms.Button();
            this.m_btnConfigUp = new System.Windows.Forms.Button();
            this.m_btnConfigRemove = new System.Windows.Forms.Button();
            this.m_btnConfigReplace = new System.Windows.Forms.Button();
            this.m_btnConfigAdd = new System.Windows.Forms.Button();
            this.m_listAvailable = new System.Windows.Forms.ListView();
            this.m_grabberIcons = new System.Windows.Forms.ImageList(this.components);
            this.m_listConfig = new System.Windows.Forms.ListView();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnApply = new System.Windows.Forms.Button();
            this.m_grabberTabControl.SuspendLayout();
            this.m_tabPageConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(12, 289);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(103, 35);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(121, 289);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(103, 35);
            this.m_btnCancel.TabIndex = 0;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_grabberTabControl
            // 
            this.m_grabberTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grabberTabControl.Controls.Add(this.m_tabPageConfig);
            this.m_grabberTabControl.Location = new System.Drawing.Point(12, 12);
            this.m_grabberTabControl.Name = "m_grabberTabControl";
            this.m_grabberTabControl.SelectedIndex = 0;
            this.m_grabberTabControl.Size = new System.Drawing.Size(539, 271);
            this.m_grabberTabControl.TabIndex = 1;
            // 
            // m_tabPageConfig
            // 
            this.m_tabPageConfig.Controls.Add(this.m_btnConfigDown);
            this.m_tabPageConfig.Controls.Add(this.m_btnConfigUp);
            this.m_tabPageConfig.Controls.Add(this.m_btnConfigRemove);
            this.m_tabPageConfig.Controls.Add(this.m_btnConfigReplace);
            this.m_tabPageConfig.Controls.Add(this.m_btnConfigAdd);
            this.m_tabPageConfig.Controls.Add(this.m_listAvailable);
            this.m_tabPageConfig.Controls.Add(this.m_listConfig);
            this.m_tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageConfig.Name = "m_tabPageConfig";
            this.m_tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageConfig.Size = new System.Drawing.Size(531, 245);
            this.m_tabPageConfig.TabIndex = 0;
            this.m_tabPageConfig.Text = "Configuration";
            this.m_tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // m_btnConfigDown
            // 
            this.m_btnConfigDown.AutoSize = true;
            this.m_btnConfigDown.Image = ((System.Drawing.Image)(resources.GetObject("m_btnConfigDown.Image")));
            this.m_btnConfigDown.Location = new System.Drawing.Point(252, 150);
            this.m_btnConfigDown.Name = "m_btnConfigDown";
            this.m_btnConfigDown.Size = new System.Drawing.Size(30, 30);
            this.m_btnConfigDown.TabIndex = 1;
            this.m_btnConfigDown.UseVisualStyleBackColor = true;
            this.m_btnConfigDown.Click += new System.EventHandler(this.m_btnConfigDown_Click);
            // 
            // m_btnConfigUp
            // 
            this.m_btnConfigUp.AutoSize = true;
            this.m_btnConfigUp.Image = ((System.Drawing.Image)(resources.GetObject("m_btnConfigUp.Image")));
            this.m_btnConfigUp.Location = new System.Drawing.Point(252, 114);
            this.m_btnConfigUp.Name = "m_btnConfigUp";
            this.m_btnConfigUp.Size = new System.Drawing.Size(30, 30);
            this.m_btnConfigUp.TabIndex = 1;
            this.m_btnConfigUp.UseVisualStyleBackColor = true;
            this.m_btnConfigUp.Click += new System.EventHandler(this.m_btnConfigUp_Click);
            // 
            // m_btnConfigRemove
            // 
            this.m_btnConfigRemove.AutoSize = true;
            this.m_btnConfigRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_btnConfigRemove.Image")));
            this.m_btnConfigRemove.Location = new System.Drawing.Point(252, 78);
            this.m_btnConfigRemove.Name = "m_btnConfigRemove";
            this.m_btnConfigRemove.Size = new System.Drawing.Size(30, 30);
            this.m_btnConfigRemove.TabIndex = 1;
            this.m_btnConfigRemove.UseVisualStyleBackColor = true;
            this.m_btnConfigRemove.Click += new System.EventHandler(this.m_btnConfigRemove_Click);
            // 
            // m_btnConfigReplace
            // 
            this.m_btnConfigReplace.AutoSize = true;
            this.m_btnConfigReplace.Image = ((System.Drawing.Image)(resources.GetObject("m_btnConfigReplace.Image")));
            this.m_btnConfigReplace.Location = new System.Drawing.Point(252, 42);
            this.m_btnConfigReplace.Name = "m_btnConfigReplace";
            this.m_btnConfigReplace.Size = new System.Drawing.Size(30, 30);
            this.m_btnConfigReplace.TabIndex = 1;
            this.m_btnConfigReplace.UseVisualStyleBackColor = true;
            this.m_btnConfigReplace.Click += new System.EventHandler(this.m_btnConfigReplace_Click);
            // 
            // m_btnConfigAdd
            // 
            this.m_btnConfigAdd.AutoSize = true;
            this.m_btnConfigAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_btnConfigAdd.Image")));
            this.m_btnConfigAdd.Location = new System.Drawing.Point(252, 6);
            this.m_btnConfigAdd.Name = "m_btnConfigAdd";
            this.m_btnConfigAdd.Size = new System.Drawing.Size(30, 30);
            this.m_btnConfigAdd.TabIndex = 1;
            this.m_btnConfigAdd.UseVisualStyleBackColor = true;
            this.m_btnConfigAdd.Click += new System.EventHandler(this.m_btnConfigAdd_Click);
            // 
            // m_listAvailable
            // 
            this.m_listAvailable.FullRowSelect = true;
            this.m_listAvailable.HideSelection = false;
            this.m_listAvailable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Item 1"),
            new System.Windows.Forms.ListViewItem("Item 2")});
            this.m_listAvailable.Location = new System.Drawing.Point(0, 6);
            this.m_listAvailable.MultiSelect = false;
            this.m_listAvailable.Name = "m_listAvailable";
            this.m_listAvailable.Size = new System.Drawing.Size(246, 241);
            this.m_listAvailable.SmallImageList = this.m_grabberIcons;
            this.m_listAvailable.TabIndex = 0;
            this.m_listAvailable.UseCompatibleStateImageBehavior = false;
            this.m_listAvailable.View = System.Windows.Forms.View.List;
            this.m_listAvailable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listAvailable_MouseDoubleClick);
            this.m_listAvailable.SelectedIndexChanged += new System.EventHandler(this.m_listAvailable_SelectedIndexChanged);
            // 
            // m_grabberIcons
            // 
            this.m_grabberIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.m_grabberIcons.ImageSize = new System.Drawing.Size(24, 24);
            this.m_grabberIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_listConfig
            // 
            this.m_listConfig.FullRowSelect = true;
            this.m_listConfig.HideSelection = false;
            this.m_listConfig.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Item 1"),
            new System.Windows.Forms.ListViewItem("Item 2")});
            this.m_listConfig.Location = new System.Drawing.Point(288, 6);
            this.m_listConfig.MultiSelect = false;
            this.m_listConfig.Name = "m_listConfig";
            this.m_listConfig.Size = new System.Drawing.Size(244, 241);
            this.m_listConfig.SmallImageList = this.m_grabberIcons;
            this.m_listConfig.TabIndex = 0;
            this.m_listConfig.UseCompatibleStateImageBehavior = false;
            this.m_listConfig.View = System.Windows.Forms.View.List;
            this.m_listConfig.SelectedIndexChanged += new System.EventHandler(this.m_listConfig_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(230, 289);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(103, 35);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // GrabberDialog
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(561, 336);
            this.Controls.Add(this.m_grabberTabControl);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.m_btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrabberDialog";
            this.Text = "Capture configuration";
            this.Load += new System.EventHandler(this.GrabberDialog_Load);
            this.m_grabberTabControl.ResumeLayout(false);
            this.m_tabPageConfig.ResumeLayout(false);
            this.m_tabPageConfig.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Configure Dialog Controls.
        /// <summary>
        /// Number of entries in chain list (excludes '(End)' string).
        /// </summary>
        /// <returns></returns>
        int ChainListItemsCount()
        {
            // ShowChain always appends the "(End)" row last, so subtracting one counts only the
            // grabber rows; an empty chain gives 0.
            return m_listConfig.Items.Count - 1;
        }

        /// <summary>
        /// Hit 'Add' button.
        /// </summary>
        private void m_btnConfigAdd_Click(object sender, EventArgs e)
        {
            OnAdd();
        }

        /// <summary>
        /// Hit 'Replace' button.
        /// </summary>
        private void m_btnConfigReplace_Click(object sender, EventArgs e)
        {
            OnReplace();
        }

        /// <summary>
        /// Hit 'Remove' button.
        /// </summary>
        private void m_btnConfigRemove_Click(object sender, EventArgs e)
        {
            OnRemove();
        }

        /// <summary>
        /// Hit 'Up' button.
        /// </summary>
        private void m_btnConfigUp_Click(object sender, EventArgs e)
        {
            OnUp();
        }

        /// <summary>
        /// Hit 'Down' button.
        /// </summary>
        private void m_btnConfigDown_Click(object sender, EventArgs e)
        {
            OnDown();
        }

        /// <summary>
        /// Double-clicked on Installed available grabbers.
        /// </summary>
        private void m_listAvailable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnAdd();
        }

        /// <summary>
        /// User changed selection in installed available grabbers.
        /// </summary>
        private void m_listAvailable_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// User changed selection in config list.
        /// </summary>
        private void m_listConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the chain is not empty and a non-source row is selected, only non-source types
            // are offered. This also covers "(End)" and no selection, because both map to indices
            // other than the source's. Selecting the source row, or any row of an empty chain,
            // offers source types, which makes Replace the only way to put a grabber in that slot.
            if (0 != ChainListItemsCount() && SourceChainIndex() != SelectedChainIndex())
            {
                ShowInstalled(GrabberType.All & ~GrabberType.Source);
            }
            else
            {
                ShowInstalled(GrabberType.Source);
            }

            EnableButtons();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyAllChanges();
        }

        private void GrabberDialog_Load(object sender, EventArgs e)
        {
            // Captured on Load rather than in the constructor, and before any edit the user can
            // make.
            SaveInitialConfiguration();
        }

        /// <summary>
        /// Save configuration that existed at time wizard run.
        /// </summary>
        void SaveInitialConfiguration()
        {
            m_initialGrabberConfiguration = new MemoryStream();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            // CloseOutput is false so that disposing the writer leaves the memory stream open for
            // the later restore.
            settings.CloseOutput = false;
            // Fragment conformance lets WriteXml produce content without a single enclosing
            // document.
            settings.ConformanceLevel = ConformanceLevel.Fragment;

            using (XmlWriter writer = XmlWriter.Create(m_initialGrabberConfiguration, settings))
                m_connection.WriteXml(writer);

            // Rewinds to the start so the reader in RestoreInitialConfiguration sees the whole
            // fragment.
            m_initialGrabberConfiguration.Position = 0;
        }

        void RestoreInitialConfiguration()
        {
            // Null when the form closes before Load has run; there is then nothing to restore.
            if (m_initialGrabberConfiguration != null)
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CloseInput = true;                         // Close input at end of reading.
                settings.IgnoreWhitespace = true;
                settings.ConformanceLevel = ConformanceLevel.Fragment;

                // ReadXmlContent rebuilds the connection from the snapshot; because CloseInput is
                // set, the memory stream is closed when the reader is disposed.
                using (XmlReader reader = XmlReader.Create(m_initialGrabberConfiguration, settings))
                    m_connection.ReadXmlContent(reader);
            }
        }

        /// <summary>
        /// Applies any changes not previously applied.
        /// </summary>
        bool ApplyAllChanges()
        {
            // Only GrabberTabPage tabs take part; the fixed configuration tab is a plain TabPage
            // and is skipped. The loop stops at the first tab that fails.
            foreach (TabPage page in m_grabberTabControl.TabPages)
            {
                GrabberTabPage gpage = page as GrabberTabPage;

                if (gpage != null && !gpage.ApplyChanges())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// How many grabbers in chain.
        /// </summary>
        /// <returns></returns>
        int ChainCount()
        {
            IGrabber grabber = m_connection.Input;

            if (grabber == null)
                return 0;

            // Counts one per step along the Input links, including the final step to null, and
            // then removes the extra one. With a head-only chain the count reaches 2 and the
            // method returns 1.
            int count = 1;

            do
            {
                grabber = grabber.Input;
                ++count;
            }
            while (grabber != null);
            
            return count - 1;
        }

        /// <summary>
        /// (Re)Show chain.
        /// </summary>
        void ShowChain()
        {
            m_listConfig.Clear();

            // Keeps the first tab, the configuration page, and drops every grabber property tab
            // before re-adding them for the current chain.
            if (m_grabberTabControl.TabPages.Count > 1)
            {
                // Delete property tabs for all grabber.
                do
                    m_grabberTabControl.TabPages.RemoveAt(m_grabberTabControl.TabPages.Count - 1);
                while (m_grabberTabControl.TabPages.Count > 1);
            }

            // Iterate from source to sink.
            IGrabber grabber = m_connection.Input;

            // Walks from the head towards the source. Inserting each row at index 0 reverses the
            // order, so for chain A→B→C the list reads C, B, A, (End).
            while (grabber != null)
            {
                GrabberInfoBase info = grabber.Info;

                // A grabber with null Info is still walked past but gets no list row and no
                // property tabs.
                if (info != null)
                {
                    // The grabber name is used both as the row text and as the icon key registered
                    // in the constructor.
                    m_listConfig.Items.Insert(0, info.Name, info.Name);

                    // Add this grabber's connection properties after source properties.
                    foreach (TabPage tabpage in grabber.PropertyTabs)
                    {
                        // The tab is added before its control is created, so its window is a
                        // child of the tab control (Mono leaves a page created without a parent
                        // undrawn once the dialog shows).
                        m_grabberTabControl.TabPages.Add(tabpage);
                        tabpage.CreateControl();
                    }
                }

                grabber = grabber.Input;
            }

            // The "(End)" row has no grabber behind it; selecting it maps to chain index -1, which
            // OnAdd treats as inserting at the head.
            m_listConfig.Items.Add("(End)");

            if (ChainListItemsCount() > 0)
            {
                // Row 0 is the source; selecting it fires the list's selection handler, which
                // refreshes the installed list and the buttons.
                m_listConfig.Items[0].Selected = true;
                m_listConfig.Select();
            }
        }

        /// <summary>
        /// (Re)Show installed grabbers available for insert.
        /// </summary>
        /// <param name="type">Grabber will be displayed if
        /// Type.Value &amp; type != 0</param>
        void ShowInstalled(GrabberType type)
        {
            m_listAvailable.Items.Clear();

            foreach (string name in m_grabbersAvailable.Names)
            {
                // GrabberType is combined as bit flags, so a grabber shows when any of its flags
                // overlaps the requested mask.
                if ((m_grabbersAvailable.get_Type(name) & type) != GrabberType.None)
                {
                    m_listAvailable.Items.Add(name, name);
                }
            }
        }

        /// <summary>
        /// Enable/Disable buttons.
        /// </summary>
        void EnableButtons()
        {
            m_btnConfigAdd.Enabled     = CanAdd();
            m_btnConfigReplace.Enabled = CanReplace();
            m_btnConfigRemove.Enabled  = CanRemove();
            m_btnConfigUp.Enabled      = CanUp();
            m_btnConfigDown.Enabled    = CanDown();
        }

        /// <summary>
        /// Can do Add action.
        /// </summary>
        /// <returns></returns>
        bool CanAdd()
        {
            // Adding is blocked while the source row is selected, because a new grabber can only
            // go after a selected row, and the source has to stay last.
            return SingleSelectedInstalled() &&
                ((0 == ChainListItemsCount()) ||
                (SelectedChainIndex() != SourceChainIndex()));
        }

        /// <summary>
        /// Do Add action.
        /// </summary>
        void OnAdd()
        {
            if (CanAdd())
            {
                // With an empty chain the new grabber becomes the head, and therefore also the
                // source.
                if (0 == ChainListItemsCount())
                {
                    // No chains to speak of.
                    InsertGrabberBefore(0, NewSelectedInstalledGrabber());
                }
                else if (SingleSelectedChain())
                {
                    // -1 means the "(End)" row is selected (SourceChainIndex minus its list
                    // index).
                    if (SelectedChainIndex() == -1)
                    {
                        // Add item at the end.
                        InsertGrabberBefore(0, NewSelectedInstalledGrabber());
                    }
                    else
                    {
                        // Hit Add on an item in the list.
                        InsertGrabberAfter(SelectedChainIndex(), NewSelectedInstalledGrabber());
                    }
                }
                else
                {
                    // Reached when the chain list has no single selection. With a non-empty chain
                    // and nothing selected CanAdd can still be true, so the click does nothing.
                    return;
                }

                // The list row just above "(End)" is the head of the chain.
                ChainChanged();
                //Select new grabber.
                m_listConfig.Items[ChainListItemsCount() - 1].Selected = true;
                m_listConfig.Select();
            }
        }

        /// <summary>
        /// Can do Replace action.
        /// </summary>
        /// <returns></returns>
        bool CanReplace()
        {
            return SelectedChainIndexValid() && SingleSelectedInstalled();
        }

        /// <summary>
        /// Do Replace action.
        /// </summary>
        void OnReplace()
        {
            if (CanReplace() && SingleSelectedChain())
            {
                // Example: with chain A→B→C, replacing B (position 1) first removes it, giving
                // A→C, and then inserts after position 0, giving A→N→C, so the new grabber takes
                // the same slot.
                int position = SelectedChainIndex();
                RemoveGrabber(position);

                // Position 0 has no predecessor to insert after, so the replacement becomes the
                // new head.
                if (position == 0)
                    InsertGrabberBefore(0, NewSelectedInstalledGrabber());
                else
                    InsertGrabberAfter(position - 1, NewSelectedInstalledGrabber());

                ChainChanged();
            }
        }

        /// <summary>
        /// Can do Remove action.
        /// </summary>
        /// <returns></returns>
        bool CanRemove()
        {
            // The source can be removed only when it is the sole grabber; otherwise it would leave
            // a non-source grabber at the end of the chain.
            return SelectedChainIndexValid() &&
                (SelectedChainIndex() != SourceChainIndex() ||
                 ChainListItemsCount() == 1);
        }

        /// <summary>
        /// Do Remove action.
        /// </summary>
        void OnRemove()
        {
            if (CanRemove() && SingleSelectedChain())
            {
                int position = SelectedChainIndex();
                RemoveGrabber(position);

                ChainChanged();
            }
        }

        /// <summary>
        /// Can do Up action.
        /// </summary>
        /// <returns></returns>
        bool CanUp()
        {
            // Moves the grabber one step towards the source, which is one row up in the reversed
            // list. The grabber just before the source cannot move, so the source stays last.
            return SelectedChainIndexValid() &&
                   SelectedChainIndex() < (SourceChainIndex() - 1);
        }

        /// <summary>
        /// Do Up action.
        /// </summary>
        void OnUp()
        {
            if (CanUp() && SingleSelectedChain())
            {
                int position = SelectedChainIndex();
                // Example: with A→B→C→D and B selected (position 1), removing B gives A→C→D, and
                // inserting after position 1 (C) gives A→C→B→D.
                IGrabber grabber = RemoveGrabber(position);
                InsertGrabberAfter(position, grabber);

                ChainChanged();
            }
        }

        /// <summary>
        /// Can do Down action.
        /// </summary>
        /// <returns></returns>
        bool CanDown()
        {
            // Moves the grabber one step towards the head. The head (position 0) and the source
            // are both excluded.
            return SelectedChainIndexValid() &&
                   SelectedChainIndex() != SourceChainIndex() &&
                   SelectedChainIndex() > 0;
        }

        /// <summary>
        /// Do Down action.
        /// </summary>
        void OnDown()
        {
            if (CanDown() && SingleSelectedChain())
            {
                int position = SelectedChainIndex();
                IGrabber grabber = RemoveGrabber(position);
                // Example: with A→B→C→D and C selected (position 2), removing C gives A→B→D, and
                // inserting before position 1 (B) gives A→C→B→D. From position 1 the grabber
                // becomes the new head.
                InsertGrabberBefore(position - 1, grabber);

                ChainChanged();
            }
        }

        /// <summary>
        /// SelectedIndex as position from head.
        /// </summary>
        int SelectedChainIndex()    { return SourceChainIndex() - SelectedIndex(m_listConfig); }

        /// <summary>
        /// True if excactly one item selected.
        /// </summary>
        bool SingleSelectedChain()  { return SingleSelected(m_listConfig); }

        /// <summary>
        /// Source (or last grabber) index.
        /// </summary>
        int SourceChainIndex()      { return ChainListItemsCount() - 1; }

        /// <summary>
        /// True if SelectedChainIndex within range 0..ChainCount.
        /// </summary>
        bool SelectedChainIndexValid()
        {
            int index = SelectedChainIndex();
            // Rejects -1 for "(End)", the index just past the chain that comes from no selection,
            // and every index of an empty chain.
            return index >= 0 && index < ChainListItemsCount();
        }

        /// <summary>
        /// SelectedIndex as position from head.
        /// </summary>
        int SelectedInstalledIndex()     { return SelectedIndex(m_listAvailable); }

        /// <summary>
        /// True if excactly one item selected.
        /// </summary>
        bool SingleSelectedInstalled()  { return SingleSelected(m_listAvailable); }

        /// <summary>
        /// Create a new selected insalled grabber.
        /// </summary>
        /// <returns></returns>
        IGrabber NewSelectedInstalledGrabber()
        {
            IGrabber grabber = null;

            string name = SelectedInstalledName();

            if ((grabber = m_grabbersAvailable.Create(name)) == null)
            {
                // Null is still returned. Both Insert helpers ignore a null grabber, so a failed
                // creation leaves the chain unchanged.
                MessageBox.Show("The system was unable to create the '" + name + "' component. Its installation may be corrupt", "Mishap");
            }

            return (grabber);
        }
        
        #endregion

        #region Manipulating grabber chains.
        /// <summary>
        /// Remove grabber at position from head.
        /// </summary>
        /// <param name="positionFromHead"></param>
        /// <returns>Removed grabber, or null if no such grabber.</returns>
        IGrabber RemoveGrabber(int positionFromHead)
        {
            IGrabber removed = null;

            // The head has no predecessor, so it is unlinked through the connection itself.
            if (0 == positionFromHead)
            {
                if (m_connection.Input != null)
                {
                    removed = m_connection.Input;
                    m_connection.Input = removed.Input;
                }
            }
            else
            {
                IGrabber before, at, after;

                if (FindGrabberAt(positionFromHead, out before, out at, out after))
                {
                    removed = at;
                    // Splices the neighbours together; the removed grabber keeps its old Input
                    // until one of the Insert helpers overwrites it.
                    before.Input = after;
                }
            }

            return removed;
        }
        
        /// <summary>
        /// Insert newGrabber before grabber at position.
        /// </summary>
        /// <param name="positionFromHead"></param>
        void InsertGrabberBefore(int positionFromHead, IGrabber newGrabber)
        {
            if (newGrabber != null)
            {
                if (0 == positionFromHead)
                {
                    IGrabber head = m_connection.Input;
                    // Position 0 links in front of the current head, which may be null when the
                    // chain is empty.
                    newGrabber.Input = head;
                    m_connection.Input = newGrabber;
                }
                else
                {
                    IGrabber before, at, after;

                    if (FindGrabberAt(positionFromHead, out before, out at, out after))
                    {
                        // Example: inserting N before position 1 in A→B→C gives before = A and at
                        // = B, so A→N→B→C.
                        before.Input = newGrabber;
                        newGrabber.Input = at;
                    }
                }
            }
        }

        /// <summary>
        /// Insert newGrabber after grabber at position.
        /// </summary>
        /// <param name="positionFromHead"></param>
        void InsertGrabberAfter(int positionFromHead, IGrabber newGrabber)
        {
            IGrabber at, after;
            IGrabber before;

            if (newGrabber != null && FindGrabberAt(positionFromHead, out before, out at, out after))
            {
                // Example: inserting N after position 0 in A→B gives at = A and after = B, so
                // A→N→B.
                newGrabber.Input = after;
                at.Input = newGrabber;
            }
        }
        
        /// <summary>
        /// Display new chain.
        /// </summary>
        void ChainChanged()
        {
            // The chain list and the property tabs are rebuilt from the connection every time
            // rather than patched in place.
            ShowChain();
            EnableButtons();
        }
        #endregion

        #region Helpers
        static bool SingleSelected(ListView list)
        {
            return 1 == list.SelectedIndices.Count;
        }

        /// <summary>
        /// First selected item, or -1 if none selected.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        static int SelectedIndex(ListView list)
        {
            // The lists are set to single selection, so the first selected index is the only one.
            return (list.SelectedIndices.Count >= 1) ?
                    list.SelectedIndices[0] : -1;
        }

        /// <summary>
        /// Name of first selected installed grabber, or "" if none selected.
        /// </summary>
        /// <returns></returns>
        string SelectedInstalledName()
        {
            // Uses the row text, which is the grabber name that ShowInstalled added.
            return SingleSelectedInstalled() ?
                m_listAvailable.SelectedItems[0].Text : "";
        }

        /// <summary>
        /// Find grabber at position from head.
        /// </summary>
        /// <param name="positionFromHead">0.. => From head of list.</param>
        /// <param name="before">Grabber before found grabber, or NULL if at head of list.</param>
        /// <param name="at">Found grabber, or NULL position > end of list.</param>
        /// <param name="after">Grabber after found grabber, or NULL if at end of found.</param>
        /// <returns></returns>
        bool FindGrabberAt(int positionFromHead, out IGrabber before, out IGrabber at, out IGrabber after)
        {
            before = null;
            at = null;
            // Starts one step behind the head so that the first pass of the loop lands on position
            // 0.
            after = m_connection.Input;

            int position = 0;

            while (true)
            {
                // Each pass shifts the before/at/after window one grabber further from the head.
                // Example: for A→B→C and position 1, the first pass gives (null, A, B) and the
                // second gives (A, B, C) and returns true.
                before = at;
                at = after;
                after = at.Input;

                if (position == positionFromHead)
                    return true;

                ++position;

                if (at == null)
                    break;
            }

            return (false);
        }

        
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    // Frees the configuration snapshot along with the designer components when the
                    // form is disposed.
                    if (m_initialGrabberConfiguration != null)
                        m_initialGrabberConfiguration.Dispose();
                }
            }
            finally
            {
                // Runs the base disposal even when releasing the components above throws.
                base.Dispose(disposing);
            }
        }
    }
}
