/*
 * Shows and edits the feed settings, starting from a user-defined feed item and a list of open
 * feeds. The constructor copies the user feed's values into the controls and selects the current
 * open feed in the combo box. Save writes the control values back into userFeed and, when a choice
 * is complete, sets DialogResult to OK. The caller then reads userDefinedFeed, userFeed and
 * openFeed. The checkbox swaps between two panels that sit on top of each other.
 */
using System;
using System.Windows.Forms;

namespace RSSFeed
{
    // Settings class
    public partial class SettingsDialog : Form
    {
        /// <summary>
        /// Every element must be a feedItem, because updateFeedList casts each one.
        /// </summary>
        public System.Collections.ArrayList feedLists;
        public feedItem userFeed, openFeed;
        public bool userDefinedFeed;
        
        public SettingsDialog(bool cUserDefinedFeed, feedItem cUserFeed, feedItem cOpenFeed, System.Collections.ArrayList cFeedLists) {
            InitializeComponent();

            // Save temp values
            this.userFeed = cUserFeed;
            this.openFeed = cOpenFeed;
            this.feedLists = cFeedLists;

            // Set current settings
            feedUrl.Text = cUserFeed.Link;
            // NumericUpDown throws if the value is outside its range: 1–60 for the feed delay and
            // 10–6000 for the text delay.
            feedDelayNum.Value = cUserFeed.FeedDelay;
            textDelayNum.Value = cUserFeed.TextDelay;
            pre.Text = cUserFeed.Prefix;
            cbRandom.Checked = cUserFeed.Random;
            cbUseDescription.Checked = cUserFeed.UseDescription;

            cbUserDefinedFeed.Checked = cUserDefinedFeed;

            // If no item has this Id, nothing is selected. If several match, the last one wins.
            updateFeedList(openFeed.Id);
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, which fills openFeedInfo with the
        /// selected feed's details.
        /// </summary>
        public void updateFeedList(int id) {
            cbFeedList.Items.Clear();
            cbFeedList.ValueMember = "Link";
            cbFeedList.DisplayMember = "Name";
            for (int i = 0; i < feedLists.Count; i++) {
                cbFeedList.Items.Add(feedLists[i]);
                if (((feedItem)feedLists[i]).Id == id) {
                    cbFeedList.SelectedIndex = i;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            userDefinedFeed = cbUserDefinedFeed.Checked;
            userFeed.Link = feedUrl.Text;
            userFeed.Name = "";
            // The cast drops any fraction. The controls only hold whole numbers.
            userFeed.FeedDelay = (int)feedDelayNum.Value;
            userFeed.TextDelay = (int)textDelayNum.Value;
            userFeed.Prefix = pre.Text;
            userFeed.Random = cbRandom.Checked;
            userFeed.UseDescription = cbUseDescription.Checked;

            // In user-defined mode the dialog closes without changing openFeed.
            if (cbUserDefinedFeed.Checked == true) {
                this.DialogResult = DialogResult.OK;
                return;
            }
            // With no feed selected, DialogResult stays unset and the dialog stays open.
            if (cbFeedList.SelectedIndex >= 0) {
                openFeed = (feedItem)cbFeedList.SelectedItem;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cbFeedList_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbFeedList.SelectedIndex >= 0) {
                feedItem selectedFeedItem = (feedItem)cbFeedList.SelectedItem;
                openFeedInfo.Text = "Feed: " + selectedFeedItem.Link + "\r\n" +
                                "\r\n" + "Prefix: " + selectedFeedItem.Prefix +
                                "\r\n" + "\r\n" + "Feed Delay: " + selectedFeedItem.FeedDelay + " Min" + 
                                "\r\n" + "\r\n" + "Text Delay: " + selectedFeedItem.TextDelay + " Sec" +
                                "\r\n" + "\r\n" + "Random: " + selectedFeedItem.Random;
            }
        }

        /// <summary>
        /// Both panels have the same location and size, so only one is shown at a time.
        /// </summary>
        private void cbUserDefinedFeed_CheckedChanged(object sender, EventArgs e) {
            if (cbUserDefinedFeed.Checked == true) {
                panelOpen.Visible = false;
                panelUser.Visible = true;
            } else {
                panelOpen.Visible = true;
                panelUser.Visible = false;
            }
        }

        private void panelOpen_Paint(object sender, PaintEventArgs e) {

        }
    }
}
