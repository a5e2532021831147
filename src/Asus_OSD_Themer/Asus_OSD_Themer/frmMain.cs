/*
 * Lists the PNG resources embedded in an executable or resource DLL and lets the user replace any
 * of them with a 1x1 blank image or a chosen PNG file. On startup the constructor finds the target
 * file, either from a running ATKOSD2 process or from two fixed install paths. Browse lets the
 * user pick a different file. Both routes load the PNG entries into lstMain and embeddedResources
 * in the same order, so a list index addresses the matching resource. Selecting an entry decodes
 * it into the preview and enables the replace buttons. Each replacement first makes sure ATKOSD2
 * is not running, writes the new data into the file, swaps the cached entry and refreshes the
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Vestris.ResourceLib;
using System.Drawing.Imaging;

namespace Asus_OSD_Themer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Parallel to lstMain.Items: entry i is the resource shown at list index i. Both must
        /// therefore be added to, replaced in and cleared together.
        /// </summary>
        List<Resource> embeddedResources;

        public frmMain()
        {
            InitializeComponent();
            embeddedResources = new List<Resource>();

            // Load file
            string atkosd2FileName = detectATKOSD2();
            // An empty string means neither a running process nor a known path was found; the list
            // then stays empty until Browse is used.
            if (atkosd2FileName != "")
            {
                // Load resources
                txtFile.Text = atkosd2FileName;
                // ResourceInfo is disposed after the loop, yet the Resource objects kept in
                // embeddedResources are still read later, by showInfo and as templates for
                // replacements.
                using (ResourceInfo resourceInfo = new ResourceInfo())
                {
                    resourceInfo.Load(txtFile.Text);
                    foreach (Resource resource in resourceInfo)
                    {
                        // Only entries whose type name is the string "PNG" are listed; every other
                        // resource type in the file is ignored.
                        if (resource.TypeName == "PNG")
                        {
                            lstMain.Items.Add(resource.Name);
                            embeddedResources.Add(resource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detect if ATKOSD2 is running in the background
        /// </summary>
        /// <returns></returns>
        private string detectATKOSD2()
        {
            // See if ATKOSD2 is running in the background
            Process[] matches = Process.GetProcessesByName("ATKOSD2");
            if (matches.Length > 0)
            {
                // The first matching process's main module path is used, so the file edited is the
                // one that process was started from.
                return matches[0].MainModule.FileName;
            }
            else
            {
                // Try to find common locations
                // 32bit
                if (File.Exists(@"C:\Program Files (x86)\ASUS\ATK Package\ATKOSD2\ATKOSD2.exe"))
                {
                    return @"C:\Program Files (x86)\ASUS\ATK Package\ATKOSD2\ATKOSD2.exe";
                }
                // 64bit
                if (File.Exists(@"C:\Program Files\ASUS\ATK Package\ATKOSD2\ATKOSD2.exe"))
                {
                    return @"C:\Program Files\ASUS\ATK Package\ATKOSD2\ATKOSD2.exe";
                }
                // Empty string, not null, is the not-found value the constructor tests for.
                return "";
            }
        }

        private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and showInfo would then index out of
            // range.
            if (lstMain.SelectedIndex < 0)
            {
                return;
            }
            showInfo();
        }

        private void showInfo()
        {
            // WriteAndGetBytes returns the resource's raw bytes, which Image.FromStream decodes as
            // an image. After a blank replacement, for example, the labels read Width 1 and Height
            // 1.
            picMain.Image = Image.FromStream(new MemoryStream(embeddedResources[lstMain.SelectedIndex].WriteAndGetBytes()));
            lblName.Text = "Name: " + Environment.NewLine + lstMain.SelectedItem.ToString();
            lblWidth.Text = "Width: " + picMain.Image.Width.ToString();
            lblHeight.Text = "Height: " + picMain.Image.Height.ToString();
            // The replace buttons are enabled only here, so their handlers run only after an entry
            // has been shown.
            btnReplace.Enabled = true;
            btnReplaceOther.Enabled = true;
        }

        private void resetAll()
        {
            lstMain.Items.Clear();
            embeddedResources.Clear();
            resetInfo();
        }

        /// <summary>
        /// Returns the preview and labels to their designer text and disables both replace buttons;
        /// resetAll calls it when a new file is loaded.
        /// </summary>
        private void resetInfo()
        {
            picMain.Image = null;
            lblName.Text = "Name:";
            lblWidth.Text = "Width:";
            lblHeight.Text = "Height:";
            btnReplace.Enabled = false;
            btnReplaceOther.Enabled = false;
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (!isATKOSD2Running())
            {
                Resource res = embeddedResources[lstMain.SelectedIndex];
                // The replacement keeps type "PNG" and the original name and language, so SaveTo
                // writes it under the same identifiers as the entry it replaces.
                GenericResource newRes = new GenericResource(
                    new ResourceId("PNG"),
                    new ResourceId("PNG"),
                    res.Language);
                newRes.Name = res.Name;
                // A 1x1 bitmap encoded as PNG gives the smallest valid image to blank out that
                // graphic.
                Bitmap bmp = new Bitmap(1, 1);
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Png);
                newRes.Data = ms.ToArray();
                // The file is written before the cache is updated. It is written only after
                // isATKOSD2Running has returned false.
                newRes.SaveTo(txtFile.Text);
                // Replacing the cached entry keeps the parallel index in step. showInfo then
                // decodes the new bytes, so the preview shows what was written.
                embeddedResources[lstMain.SelectedIndex] = newRes;
                showInfo();
            }
        }

        /// <summary>
        /// Returns true only when the first process named ATKOSD2 runs from a path ending in
        /// ATKOSD2.exe and the user declines to close it. If the user answers Yes, that process is
        /// killed and false is returned, so the caller goes ahead.
        /// </summary>
        private bool isATKOSD2Running()
        {
            Process[] matches = Process.GetProcessesByName("ATKOSD2");
            if (matches.Length > 0)
            {
                if (matches[0].MainModule.FileName.EndsWith("ATKOSD2.exe"))
                {
                    if (MessageBox.Show(
                        "ATKOSD2 is still running and needs to be closed first. Close ATKOSD2 now?",
                        "ATKOSD2 Running",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        matches[0].Kill();
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // Another process is running. Still, we should open this one.
                    return false;
                }
            }
            else
            {
                // Process isn't running
                return false;
            }
        }

        private void btnReplaceOther_Click(object sender, EventArgs e)
        {
            if (!isATKOSD2Running())
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "PNG Files|*.png";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Resource res = embeddedResources[lstMain.SelectedIndex];
                    GenericResource newRes = new GenericResource(
                        new ResourceId("PNG"),
                        new ResourceId("PNG"),
                        res.Language);
                    newRes.Name = res.Name;
                    // The chosen file's bytes are stored unchanged; showInfo decodes them
                    // afterwards for the preview.
                    newRes.Data = fileToByteArray(ofd.FileName);
                    newRes.SaveTo(txtFile.Text);
                    embeddedResources[lstMain.SelectedIndex] = newRes;
                    showInfo();
                }
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "ATKOSD2.exe Executable|ATKOSD2.exe"
                    + "|PureThemeRes.dll Resource file|PureThemeRes.dll"
                    + "|WaveThemeRes.dll Resource file|WaveThemeRes.dll"
                    + "|All Files (*.*)|*.*";
            // When a file is already loaded, the dialog opens in its folder with its name
            // preselected.
            if (txtFile.Text != "")
            {
                ofd.InitialDirectory = Path.GetDirectoryName(txtFile.Text);
                ofd.FileName = Path.GetFileName(txtFile.Text);
            }
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = ofd.FileName;
                // resetAll empties both parallel lists before the new file's entries are added, so
                // indices start again at zero.
                resetAll();
                // Load resources
                using (ResourceInfo resourceInfo = new ResourceInfo())
                {
                    resourceInfo.Load(txtFile.Text);
                    foreach (Resource resource in resourceInfo)
                    {
                        if (resource.TypeName == "PNG")
                        {
                            lstMain.Items.Add(resource.Name);
                            embeddedResources.Add(resource);
                        }
                    }
                }
            }
        }

        private void picMain_Click(object sender, EventArgs e)
        {
            // Preview image
            if (lstMain.SelectedIndex >= 0)
            {
                // The preview form sizes itself to the image currently shown in picMain and uses
                // the resource name as its title.
                frmImagePreview p = new frmImagePreview(picMain.Image, lstMain.SelectedItem.ToString());
                p.ShowDialog();
            }
        }

        private byte[] fileToByteArray(string filename)
        {
            // Reads the file into one array sized to the file's full length.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] imgBytes = new byte[fs.Length];
            fs.Read(imgBytes, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            return imgBytes;
        }
    }
}
