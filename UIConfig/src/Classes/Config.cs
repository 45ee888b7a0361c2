using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using UIConfig.Classes.Support;
using System.Threading;
using System.Text;
using System.Diagnostics;
using UIConfig.Classes;
using UIConfig.Forms;

namespace UIConfig.Classes
{

    #region class DTGColumn
    /// <summary>
    /// Serializable column layout kept in the config table and applied back to a DataGridView by
    /// matching m_strName against the grid column's Name.
    /// </summary>
    [Serializable]
    public class DTGColumn
    {
        private bool m_bVisible;

        public string m_strName;

        private string m_strHeaderText;

        public int m_nDisplayIndex;

        /// <summary>
        /// Only the four-argument constructor leaves this default of 100; the five-argument one
        /// overwrites it.
        /// </summary>
        public int m_nWidth = 100;

        public DTGColumn(bool bVisible, string strName, string strHeaderText, int nDisplayIndex)
        {
            m_bVisible = bVisible;
            m_strName = strName;
            m_strHeaderText = strHeaderText;
            m_nDisplayIndex = nDisplayIndex;
        }

        public DTGColumn(bool bVisible, string strName, string strHeaderText, int nDisplayIndex, int nWidth)
        {
            m_bVisible = bVisible;
            m_strName = strName;
            m_strHeaderText = strHeaderText;
            m_nDisplayIndex = nDisplayIndex;
            m_nWidth = nWidth;
            
        }

        #region Properties
        /// <summary>
        /// Set or get column visibility
        /// </summary>
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }
        /// <summary>
        /// Set or get column caption
        /// </summary>
        public string HeaderText
        {
            get { return m_strHeaderText; }
            set { m_strHeaderText = value; }
        }
        /// <summary>
        /// Set or get column order
        /// </summary>
        public int DisplayIndex
        {
            get { return m_nDisplayIndex; }
            set { m_nDisplayIndex = value; }
        }
        #endregion
    }
    #endregion
}

namespace UIConfig.Classes
{
    

    #region class ConfigSerialized

    /// <summary>
    /// This is central class of configurator library.In this class all configure methods are concentrated.  
    /// </summary>
    [Serializable]
    public class ConfigSerialized
    {
        #region Private properties
        /// <summary>
        /// Name of configuration file.
        /// Note: configuration file is binary!!!
        /// </summary>
        private static string strConfigFileName = "config.dat";

        /// <summary>
        ///  Hash tbale, which contain all control configurarion
        /// </summary>
        private Hashtable ConfigTable = new Hashtable();
        
        #endregion

        #region Events

        public event AdditionalSeriolizeDelegate evtAddSerialize;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigSerialized()
        {
        }

        #region Configure DatagridView control public methods
        /// <summary>
        /// This is public method wich invokes dialog box for chanches DatagridView configuration  
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public bool SetDgvConfiguration(string name, DataGridView dgv)
        {
            // A null name throws before anything is stored. The key is trimmed, so " Grid" and
            // "Grid" share one entry.
            using (FrmDtgColumns frm = new FrmDtgColumns(dgv))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // An existing entry is replaced. A cancelled dialog returns false and leaves
                    // the table untouched.
                    if (ConfigTable.ContainsKey(name.Trim()))
                    { ConfigTable[name.Trim()] = frm.Config; }
                    else
                    { ConfigTable.Add(name.Trim(), frm.Config); }
                }
                else { return false; }
                
                return true;
            } 
        }

        /// <summary>
        /// This is public method wich invokes dialog box  
        /// for chanches DatagridView configuration with help
        /// /// </summary>
        /// <param name="name"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public bool SetDgvConfiguration(string name, DataGridView dgv, ShowHelpDelegate dltShowHelp)
        {
            using (FrmDtgColumns frm = new FrmDtgColumns(dgv))
            {
                // The help handler is optional; without it the dialog opens the same way.
                if (dltShowHelp != null)
                {
                    frm.evtShowHelp += dltShowHelp;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (ConfigTable.ContainsKey(name.Trim()))
                    { ConfigTable[name.Trim()] = frm.Config; }
                    else
                    { ConfigTable.Add(name.Trim(), frm.Config); }
                }
                else { return false; }

                return true;
            } 
        }
        /// <summary>
        /// This public method sets configuration from ConfigTable to DGV  
        /// /// </summary>
        /// <param name="name"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public bool GetDgvConfiguration(string name, DataGridView dgv)
        {
            SortableList<DTGColumn> lstCfg = null;

            // A missing key gives null from the Hashtable indexer, and a value of another type
            // gives null from the "as" cast; both return false.
            lstCfg = ConfigTable[name.Trim()] as SortableList<DTGColumn>;
            if (lstCfg == null) { return false; }

            try
            {
                // Stored columns with no grid column of the same Name are skipped, and grid
                // columns with no stored entry keep their current settings.
                for (int i = 0; i < lstCfg.Count; i++)
                {
                    DTGColumn col = lstCfg[i];
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (dgv.Columns[j].Name == col.m_strName)
                        {
                            dgv.Columns[j].Visible = col.Visible;
                            // DisplayIndex is assigned one column at a time. A stored index
                            // outside the grid's current column range throws, and columns changed
                            // before that keep their new values.
                            dgv.Columns[j].DisplayIndex = col.m_nDisplayIndex;
                            // Width is restored only when the grid lets users resize columns, so a
                            // fixed layout keeps its designer widths.
                            if(dgv.AllowUserToResizeColumns)
                            dgv.Columns[j].Width = col.m_nWidth;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Dropping the entry means a layout that no longer fits the grid fails only once.
                // The method still returns true after this.
                ConfigTable.Remove(name.Trim());
                System.Diagnostics.Trace.WriteLine(Ex.Message);
            }

            return true;
        }
        #endregion

        #region Configure other object
        /// <summary>
        /// This public method serializes any object  
        /// This method may be user for example when there is need save user DesktopConfiguration
        /// </summary>
        /// <param name="name"></param>
        /// <param name="property"></param>
        public void SetObjectConfiguration(string name, object property)
        {
            // Any object can be stored, but the saves serialize the whole table, so one value of a
            // non-serializable type makes every later save fail.
            if (ConfigTable.ContainsKey(name.Trim()))
            { ConfigTable[name.Trim()] = property; }
            else
            { ConfigTable.Add(name.Trim(), property); }
        }
        /// <summary>
        /// This public method returns object. 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object GetObjectConfiguration(string name)
        {
            // Returns null for a name that was never stored.
            return ConfigTable[name.Trim()];
        }
        /// <summary>
        /// Clear internal configuration
        /// </summary>
        public void ClearConfig()
        {
            ConfigTable.Clear();
        }

        #endregion

        #region Configue Forms

        /// <summary>
        /// This public method sets Form propetries  
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public bool SetFrmConfiguration(Form frm)
        {
            try
            {
                // Raised before the form is captured. An exception from a handler lands in the
                // catch, so nothing is stored for the form and false is returned.
                if (evtAddSerialize != null) { evtAddSerialize(); }

                FormProperties prop = new FormProperties();
                
                // The state is read before the form is switched to Normal, so Location and Size
                // hold the normal bounds rather than the minimized or maximized ones. The form
                // visibly restores as a side effect.
                prop.FormState = frm.WindowState;
                if(frm.WindowState == FormWindowState.Minimized || frm.WindowState == FormWindowState.Maximized)
                    frm.WindowState = FormWindowState.Normal;
                
                prop.Location = frm.Location;
                prop.Size = frm.Size;

                // The key is frm.Name untrimmed, in the same table as grid, tab and object
                // entries, so these names must not collide.
                if (ConfigTable.ContainsKey(frm.Name))
                {
                    ConfigTable[frm.Name] = prop; 
                }
                else
                {                    
                    ConfigTable.Add(frm.Name, prop); 
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This public method gets Form propetries  
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public bool GetFrmConfiguration(Form frm)
        {
            try
            {
                if (ConfigTable.Count <= 0) { return false; }
                if (!ConfigTable.Contains(frm.Name)) { return false; }

                // A value of another type under this name gives null, which throws on the next
                // line; the catch then removes the entry.
                FormProperties prop = ConfigTable[frm.Name] as FormProperties;
                frm.Location = prop.Location;
                frm.Size = prop.Size;
                // WindowState is applied last so the saved normal bounds are in place before the
                // form is maximized or minimized again.
                frm.WindowState = prop.FormState;
                return true;
            }
            catch
            {
                ConfigTable.Remove(frm.Name);
                return false;
            }
        }

        #endregion

        #region Configue Mdi Children

        /// <summary>
        /// This public method saves names of MDI children  
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public bool SetMdiChildrenConfiguration(Form frm)
        {
            try
            {
                if (frm.IsMdiContainer)
                {
                    List<string> lst = new List<string>();
                    foreach (Form item in frm.MdiChildren)
                    {
                        // Inserting at the front stores the names in the reverse of MdiChildren
                        // order. Duplicate names are kept. A container with no children stores an
                        // empty list.
                        lst.Insert(0, item.Name);
                    }
                    if (ConfigTable.ContainsKey(frm.Name + ".MdiChildren"))
                    { ConfigTable[frm.Name + ".MdiChildren"] = lst; }
                    else
                    { ConfigTable.Add(frm.Name + ".MdiChildren", lst); }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This public method restores MDI children  
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public bool GetMdiChildrenConfiguration(Form frm, RestoreUIConfigDelegate evtUIRestore)
        {
            try
            {
                if (!frm.IsMdiContainer) { return false; }

                // With no callback the method returns true without reading the table.
                if (evtUIRestore != null)
                {
                    if (!ConfigTable.Contains(frm.Name + ".MdiChildren")) { return false; }

                    List<string> lst = ConfigTable[frm.Name + ".MdiChildren"] as List<string>;
                    // An empty list does not invoke the callback but still returns true.
                    if (lst != null && lst.Count > 0)
                    {
                        evtUIRestore(lst);
                    }
                }
                    
                return true;
            }
            catch
            {
                // An exception from the callback also discards the saved list, so the next start
                // does not retry it.
                ConfigTable.Remove(frm.Name + ".MdiChildren");
                return false;
            }
        }

        #endregion

        #region Configue TabControl

        /// <summary>
        ///  Set PageIndex for TabControl
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public bool SetTabCtrlConfiguration(string strName, TabControl ctrl)
        {
            // A null name throws here, outside any try block, instead of returning false.
            strName = strName.Trim();
            if (strName.Length <= 0) { return false; }
            if (ctrl == null || ctrl.TabPages.Count <= 0) { return false; }

            if (ConfigTable.ContainsKey(strName))
            { ConfigTable[strName] = ctrl.SelectedIndex; }
            else
            { ConfigTable.Add(strName, ctrl.SelectedIndex); }
            return true;
        }

        /// <summary>
        ///  Get PageIndex for TabControl
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public bool GetTabCtrlConfiguration(string name, TabControl ctrl)
        {
            if (ctrl == null || ctrl.TabPages.Count <= 0) { return false; }

            // Only a boxed int unboxes to a value here; a missing key or another type leaves null
            // and returns false.
            int? nSelIndex = ConfigTable[name.Trim()] as int?;
            if (nSelIndex != null)
            {
                // A stored index at or past the page count returns false and leaves the selection
                // unchanged, for example index 3 with 3 pages.
                if (ctrl.TabPages.Count <= nSelIndex) { return false; }
                ctrl.SelectedIndex = (int)nSelIndex;
                return true;
            }

            return false;
        }

        #endregion

        #region Serialize ConfigTable 

        /// <summary>
        /// An empty string means failure. Any serialization error, including a stored value of a
        /// non-serializable type, ends up here.
        /// </summary>
        public string SaveConfigToBase64()
        {
            try
            {
                if (ConfigTable != null)
                {
                    byte[] buf = null;
                    BinaryFormatter serializer = new BinaryFormatter();

                    using (MemoryStream ms = new MemoryStream())
                    {
                        serializer.Serialize(ms, ConfigTable);
                        buf = ms.ToArray();
                        ms.Close();
                    }

                    #region Base64Encoding
                    //Base64 Encoding
                    if (buf != null && buf.Length > 0)
                    {
                        return Convert.ToBase64String(buf);
                    }
                    #endregion
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the live table, not a copy, so changes made by the caller alter this
        /// configuration.
        /// </summary>
        public Hashtable SaveConfigFromHachTable()
        {
            return ConfigTable;
        }

        /// <summary>
        /// Serializes ConfigTable to binary file. Method creates config.dat file in the user configuration folder if there is not file
        /// or rewrites old file 
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                if (ConfigTable != null)
                {
                    // FileMode.Create truncates an existing file before serialization starts.
                    // Every exception is swallowed, so the caller gets no sign of a failed save.
                    BinaryFormatter BinFormatter = new BinaryFormatter();
                    //Serialize the hash table.

                    using (Stream strm = new FileStream(Path.Combine(UserConfiguration.UserDirName, strConfigFileName), FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        BinFormatter.Serialize(strm, ConfigTable);
                        strm.Close();
                    }
                }
            }
            catch
            {
            }
        }

        public void LoadConfigFromBase64(string strBase64Data)
        {
            try
            {
                // Null or empty input keeps the current table, unlike invalid data, which replaces
                // it with an empty one.
                if (strBase64Data == null || strBase64Data == string.Empty) { return; }
                //
                object result = null;
                byte[] buf = Convert.FromBase64String(strBase64Data);
                BinaryFormatter serializer = new BinaryFormatter();

                using (MemoryStream ms = new MemoryStream(buf))
                {
                    ms.Position = 0;
                    result = serializer.Deserialize(ms);
                    ms.Close();
                }
                //
                if (result != null && result is Hashtable)
                {
                    // A payload that deserializes to anything other than a Hashtable is discarded,
                    // and configuration starts empty.
                    ConfigTable = result as Hashtable;
                }
                else
                {
                    ConfigTable = new Hashtable();
                }
            }
            catch(Exception ex)
            {
                // Every failure, including bad Base64, is shown to the user and resets the
                // configuration to empty.
                MessageBox.Show(ex.Message);
                ConfigTable = new Hashtable();
            }
        }

        /// <summary>
        /// The table is adopted by reference, so later changes through either side are shared.
        /// </summary>
        public void LoadConfigFromHachTable(Hashtable hTblConfig)
        {
            if (hTblConfig != null)
            {
                ConfigTable = hTblConfig;
            }
            else
            {
                ConfigTable = new Hashtable();
            }
        }
        /// <summary>
        /// Deserializes config.dat from binary file. Method searches config.dat in the user configuration folder.
        /// If method founds config.dat, then method  deserializes ConfigTable
        /// </summary>
        public void LoadConfig()
        {
            BinaryFormatter BinFormatter = new BinaryFormatter();
            string strFName = Path.Combine(UserConfiguration.UserDirName, strConfigFileName);
            //Open a binary file
            if (File.Exists(strFName))
            {
                // The open happens outside the try, so a file that exists but cannot be opened
                // throws to the caller instead of resetting the table.
                Stream strm = File.OpenRead(strFName);
                try
                {
                    //Deserialize the hash table.
                    ConfigTable = BinFormatter.Deserialize(strm) as Hashtable;
                    // A file holding something other than a Hashtable resets the configuration to
                    // empty.
                    if (ConfigTable == null) { ConfigTable = new Hashtable(); }
                }
                catch { ConfigTable = new Hashtable(); }
                strm.Close();
            }
            else
            {
                ConfigTable = new Hashtable();
            }
        }
        #endregion        
    }

    #endregion
}

namespace UIConfig.Classes
{
    #region class FormProperties
    /// <summary>
    /// Contains minal Form properties
    /// </summary>
    [Serializable]
    public class FormProperties
    {
        /// <summary>
        /// Form Name
        /// </summary>
        private string m_strName;
        /// <summary>
        /// Form Location
        /// </summary>
        private Point m_ptLocation;
        /// <summary>
        /// Form Size
        /// </summary>
        private Size m_szSize;
        /// <summary>
        /// Form WindowState
        /// </summary>
        private FormWindowState m_stFormState;
        
        #region Properties

        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public System.Drawing.Point Location
        {
            get { return m_ptLocation; }
            set { m_ptLocation = value; }
        }

        public System.Drawing.Size Size
        {
            get { return m_szSize; }
            set { m_szSize = value; }
        }

        public System.Windows.Forms.FormWindowState FormState
        {
            get { return m_stFormState; }
            set { m_stFormState = value; }
        }
       
        #endregion

        public FormProperties()
        {

        }

        public FormProperties(Point ptLocation, Size szSize, FormWindowState stFormState)
        {
            m_ptLocation = ptLocation; 
            m_szSize = szSize; 
            m_stFormState = stFormState; 
        }
    }
    #endregion
}

namespace UIConfig.Classes.Support
{
    #region class PropertyComparer
    /// <summary>
    /// Compares values ​​to sort.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PropertyComparer<T> : IComparer<T>
    {
        /// <summary>
        /// Property of the DataGridView.
        /// </summary>
        private System.ComponentModel.PropertyDescriptor _property;

        /// <summary>
        /// direction of sorting for the DataSource.
        /// </summary>
        private System.ComponentModel.ListSortDirection _direction;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="property">PropertyDescriptor</param>
        /// <param name="direction">ListSortDirection</param>
        public PropertyComparer(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="xWord"></param>
        /// <param name="yWord"></param>
        /// <returns></returns>
        public int Compare(T xWord, T yWord)
        {
            // Get property values
            object xValue = GetPropertyValue(xWord, _property.Name);
            // Values are read by reflection on each element's runtime type. The descriptor must
            // not be null and the property must exist on that type, otherwise this throws.
            object yValue = GetPropertyValue(yWord, _property.Name);

            // Determine sort order
            if (_direction == System.ComponentModel.ListSortDirection.Ascending)
            {
                return CompareAscending(xValue, yValue);
            }
            else
            {
                return CompareDescending(xValue, yValue);
            }
        }

        /// <summary>
        /// Equals
        /// </summary>
        public bool Equals(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }

        /// <summary>
        /// This method is called when for example clicked on ascending arrow near column header in DataGridView). Method sorts ascending.
        /// </summary>
        /// <param name="xValue"></param>
        /// <param name="yValue"></param>
        /// <returns></returns>
        int CompareAscending(object xValue, object yValue)
        {
            int result;

            // Null values sort first
            if (xValue == null || yValue == null)
            {
                // Null sorts first: null vs 5 gives 0 - 1 = -1, 5 vs null gives 1 - 0 = 1, and two
                // nulls give 0.
                result = (xValue == null ? 0 : 1) - (yValue == null ? 0 : 1);
            }
            // If values implement IComparer
            else if (xValue is IComparable)
            {
                // Built-in CompareTo implementations throw when the other value is of a different
                // type, so all values of the property should share one type.
                result = ((IComparable)xValue).CompareTo(yValue);
            }
            // If values don't implement IComparer but are equivalent
            else if (xValue.Equals(yValue))
            {
                result = 0;
            }
            // Values don't implement IComparer and are not equivalent, so compare as string values
            else result = xValue.ToString().CompareTo(yValue.ToString());

            // Return result
            return result;
        }

        /// <summary>
        /// This method is called when for example clicked on descending arrow near column header in DataGridView). Method sorts descending
        /// </summary>
        /// <param name="xValue"></param>
        /// <param name="yValue"></param>
        /// <returns></returns>
        int CompareDescending(object xValue, object yValue)
        {
            // Call CompareAscending and negate result
            return CompareAscending(xValue, yValue) * -1;
        }

        /// <summary>
        /// This method gets sorting value.
        /// </summary>
        /// <param name="value">T</param>
        /// <param name="property">string</param>
        /// <returns></returns>
        private object GetPropertyValue(T value, string property)
        {
            // Get property
            System.Reflection.PropertyInfo propertyInfo = value.GetType().GetProperty(property);

            // Return value
            return propertyInfo.GetValue(value, null);
        }
    }
    #endregion

    #region class SortableList
    /// <summary>
    /// Sortable collection.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class SortableList<T> : List<T>
    {
        /// <summary>
        /// Name of the property to sort on.
        /// </summary>
        private string _propertyName;

        /// <summary>
        /// Direction.
        /// </summary>
        private bool _ascending;

        /// <summary>
        /// Sorts.
        /// </summary>
        /// <param name="propertyName">Name of the property to sort on.</param>
        /// <param name="ascending">Bool</param>
        public void Sort(string propertyName, bool ascending)
        {
            // Repeating the last property and direction flips the order. Sort("Name", true) twice
            // sorts ascending, then descending. A third Sort("Name", true) differs from the stored
            // false, so it sorts ascending again.
            if (_propertyName == propertyName && _ascending == ascending)
            {
                _ascending = !ascending;
            }
            else
            {
                _propertyName = propertyName;
                _ascending = ascending;
            }

            // Find ignores case. An unknown name gives a null descriptor, which throws during
            // comparison as soon as the list has two or more elements.
            PropertyComparer<T> comparer = new PropertyComparer<T>(
                System.ComponentModel.TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, true),
                _ascending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);

            // List<T>.Sort is not stable, so elements with equal keys can change order between
            // calls.
            base.Sort(comparer);
        }
    }
    #endregion
}

namespace UIConfig.Controls
{
    #region Blinking Label

    public static class BlinkLabelExtension
    {
        /// <summary>
        /// The set is reached from pool threads and the UI thread, so every access holds its lock.
        /// </summary>
        private static readonly HashSet<Label> setBlinking = new HashSet<Label>();

        public static bool IsBlining(this Label label)
        {
            lock (setBlinking)
                return setBlinking.Contains(label);
        }

        public static void Blink(this Label label, Int32 blinks, Int32 interval) //where blinks is the number of times to blink and interval is the number of milliseconds to sleep between each blink
        {
            Action<Label, Int32, Int32> action = InnerBlink;
            // InnerBlink runs asynchronously on a thread pool thread, and the delegate travels as
            // AsyncState so the callback can call EndInvoke on it.
            action.BeginInvoke(label, blinks, interval, InnerBlinkCB, action);
        }

        private static void InnerBlink(Label label, Int32 blinks, Int32 interval)
        {
            // Overlapping calls on one label share a single entry. The first call to finish
            // removes it while the other is still switching.
            lock (setBlinking)
                setBlinking.Add(label);

            SwitchVisibility(label);

            // blinks = 3 gives 1 + 5 = 6 switches, ending at the original visibility. blinks of 0
            // or less gives only the first switch and leaves the label toggled.
            for (Int32 i = 1; i < (blinks * 2); i++) // there are 2 visibility switches for each blink (hide and show), so we need to loop twice the amount of desired blinks
            {
                // Sleeping here blocks only the worker thread. The interval separates the posts to
                // the UI thread, not the visible changes.
                Thread.Sleep(interval);
                SwitchVisibility(label);
            }

            lock (setBlinking)
                setBlinking.Remove(label);

        }

        /// <summary>
        /// EndInvoke completes the call and rethrows any exception from InnerBlink here, on the
        /// pool thread.
        /// </summary>
        private static void InnerBlinkCB(IAsyncResult ar)
        {
            ((Action<Label, Int32, Int32>)ar.AsyncState).EndInvoke(ar);
        }

        private static void SwitchVisibility(Label label)
        {
            if (label.InvokeRequired)
            {
                // The switch is posted without waiting, so the label can still be changing after
                // InnerBlink has removed it from the set.
                label.BeginInvoke(new Action<Label>(SwitchVisibility), new Object[] { label });
                return; // must return after invoke to prevent further processing on original thread
            }

            label.Visible = !label.Visible;
        }
    }

    #endregion
}
