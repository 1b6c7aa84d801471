// Stand-in for the DevExpress WinForms suite: DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.Data.
// Skins are accepted by name and otherwise ignored (controls draw as plain WinForms). Written from the callers in CybeRa.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Paint style and skin name of a control; a control with UseDefaultLookAndFeel follows Default.</summary>
    public class UserLookAndFeel
    {
        static UserLookAndFeel defaultLookAndFeel;
        public static UserLookAndFeel Default { get { if (defaultLookAndFeel == null) defaultLookAndFeel = new UserLookAndFeel(null); return defaultLookAndFeel; } }

        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        string skinName = "DevExpress Style";
        bool useDefault = true;

        static readonly System.Collections.Generic.List<WeakReference> followers = new System.Collections.Generic.List<WeakReference>();

        public UserLookAndFeel(object owner)
        {
            Owner = owner;
            if (defaultLookAndFeel != null || owner != null)
                lock (followers)
                {
                    if (followers.Count % 256 == 255) followers.RemoveAll(w => !w.IsAlive);
                    followers.Add(new WeakReference(this));
                }
        }
        public object Owner { get; private set; }

        public event EventHandler StyleChanged;

        public LookAndFeelStyle Style { get { return useDefault && this != Default ? Default.Style : style; } set { style = value; OnStyleChanged(); } }
        public string SkinName { get { return useDefault && this != Default ? Default.SkinName : skinName; } set { skinName = value; OnStyleChanged(); } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; OnStyleChanged(); } }
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName { get { return SkinName; } }

        public void SetSkinStyle(string skinName) { useDefault = false; style = LookAndFeelStyle.Skin; SkinName = skinName; }

        /// <summary>Raises StyleChanged; a change of Default reaches every look and feel that follows it, of a control that
        /// has its window (Mono's Invoke can't reach one disposed or not yet shown from another thread).</summary>
        internal void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
            if (this != defaultLookAndFeel) return;
            System.Collections.Generic.List<UserLookAndFeel> live = new System.Collections.Generic.List<UserLookAndFeel>();
            lock (followers)
            {
                followers.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in followers)
                {
                    UserLookAndFeel l = w.Target as UserLookAndFeel;
                    System.Windows.Forms.Control owner = l == null ? null : l.Owner as System.Windows.Forms.Control;
                    if (l != null && l != this && l.useDefault && (owner == null || owner.IsHandleCreated)) live.Add(l);
                }
            }
            foreach (UserLookAndFeel l in live) if (l.StyleChanged != null) l.StyleChanged(l, EventArgs.Empty);
        }
    }

    /// <summary>Component holding the application's default look and feel (UserLookAndFeel.Default).</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>Tells the controls that follow the default look and feel that it changed.</summary>
        public static void ForceDefaultLookAndFeelChanged() { UserLookAndFeel.Default.OnStyleChanged(); }
    }
}

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;

    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        /// <summary>
        /// Only sets AllowFormSkins in this stub, unlike DevExpress, which then draws form title
        /// bars and borders with the skin; forms here keep the plain Windows frame.
        /// </summary>
        public static void EnableFormSkins() { AllowFormSkins = true; }
        public static void DisableFormSkins() { AllowFormSkins = false; }
    }

    /// <summary>A named skin; without skin data, its colors are the system colors.</summary>
    public class Skin
    {
        public Skin(string name) { Name = name; }
        public string Name { get; private set; }
        /// <summary>
        /// Gives back the color it is given in this stub, unlike DevExpress, whose skin translates
        /// system colors into the skin's own, so controls here keep the system colors.
        /// </summary>
        public Color TranslateColor(Color color) { return color; }
    }

    public static class CommonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return new Skin(lookAndFeel == null ? UserLookAndFeel.Default.SkinName : lookAndFeel.SkinName); }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public static class CurrencyDataController
    {
        /// <summary>
        /// A plain flag with no effect in this stub; in DevExpress, setting it turns off the data
        /// controller's check for being used from a thread other than the control's.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
    public enum GroupOperatorType { And, Or }

    /// <summary>A row filter condition; Fit tests a row given a reader of its field values.</summary>
    public abstract class CriteriaOperator
    {
        public abstract bool Fit(Func<string, object> getValue);
        public abstract string LegacyToString();
        public override string ToString() { return LegacyToString(); }

        public static CriteriaOperator Or(params CriteriaOperator[] operands) { return new GroupOperator(GroupOperatorType.Or, operands); }
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return new GroupOperator(GroupOperatorType.And, operands); }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = operands; }
        public GroupOperatorType OperatorType { get; private set; }
        public CriteriaOperator[] Operands { get; private set; }

        public override bool Fit(Func<string, object> getValue)
        {
            foreach (CriteriaOperator o in Operands)
            {
                if (o == null) continue;
                bool f = o.Fit(getValue);
                if (OperatorType == GroupOperatorType.Or && f) return true;
                if (OperatorType == GroupOperatorType.And && !f) return false;
            }
            return OperatorType == GroupOperatorType.And;
        }
        public override string LegacyToString()
        {
            string[] parts = new string[Operands.Length];
            for (int i = 0; i < parts.Length; i++) parts[i] = Operands[i] == null ? "" : "(" + Operands[i].LegacyToString() + ")";
            return string.Join(OperatorType == GroupOperatorType.Or ? " Or " : " And ", parts);
        }
    }

    /// <summary>Field compared with a value; Like takes % and _ wildcards, case-insensitive.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) { PropertyName = propertyName; Value = value; OperatorType = type; }
        public string PropertyName { get; private set; }
        public object Value { get; private set; }
        public BinaryOperatorType OperatorType { get; private set; }

        public override bool Fit(Func<string, object> getValue)
        {
            object v = getValue(PropertyName);
            if (v is DBNull) v = null;
            if (OperatorType == BinaryOperatorType.Like)
            {
                if (v == null || Value == null) return false;
                string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(Value.ToString()).Replace("%", ".*").Replace("_", ".") + "$";
                return System.Text.RegularExpressions.Regex.IsMatch(v.ToString(), pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            }
            int c;
            if (v == null || Value == null) c = v == null && Value == null ? 0 : v == null ? -1 : 1;
            else if (v is IComparable && v.GetType() == Value.GetType()) c = ((IComparable)v).CompareTo(Value);
            else c = string.Compare(v.ToString(), Value.ToString(), StringComparison.CurrentCulture);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return c == 0;
                case BinaryOperatorType.NotEqual: return c != 0;
                case BinaryOperatorType.Greater: return c > 0;
                case BinaryOperatorType.Less: return c < 0;
                case BinaryOperatorType.GreaterOrEqual: return c >= 0;
                default: return c <= 0;
            }
        }
        public override string LegacyToString()
        {
            string op = OperatorType == BinaryOperatorType.Like ? "Like" : OperatorType == BinaryOperatorType.Equal ? "=" : OperatorType == BinaryOperatorType.NotEqual ? "<>"
                : OperatorType == BinaryOperatorType.Greater ? ">" : OperatorType == BinaryOperatorType.Less ? "<" : OperatorType == BinaryOperatorType.GreaterOrEqual ? ">=" : "<=";
            // Quotes every value as text in this stub, unlike DevExpress, which writes numbers and
            // other non-string values without quotes, so [Id] = 5 comes out here as [Id] = '5'.
            return "[" + PropertyName + "] " + op + " '" + Convert.ToString(Value).Replace("'", "''") + "'";
        }
    }
}
