/*
 * Fills DevExpress LookUpEdit drop-downs from the cached dictionary list CacheKeyConstant.ListDic.
 * GetDic selects the entries under one ParentID, optionally also matching Remark, sorts them by
 * Order and maps Name to EN_Name. Each Bind method binds that map with Key as the stored value and
 * Value as the shown text, hides the header and footer, and preselects the first key. The
 * overloads taking paramUnit drop the given unit first, so the list offers only units other than
 * that one.
 */
using DevExpress.XtraEditors;
using Model.Constant;
using Model.EntityBase;
using System.Collections.Generic;
using System.Linq;

namespace GarneVik.Common.Extention
{
    public static class LookUpEditExtention
    {
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated Name, so two entries with the same
        /// Name under one parent make the call throw.
        /// </summary>
        private static Dictionary<string, string> GetDic(string parentID)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var list = CacheKeyConstant.ListDic.Where(w => w.ParentID == parentID).OrderBy(o => o.Order).ToList();
            foreach (var item in list)
            {
                dic.Add(item.Name, item.EN_Name);
            }
            return dic;
        }
        /// <summary>
        /// Same as the one-argument form, except that an entry must match both ParentID and Remark
        /// exactly.
        /// </summary>
        private static Dictionary<string, string> GetDic(string parentID,string remark)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var list = CacheKeyConstant.ListDic.Where(w => w.ParentID == parentID&&w.Remark==remark).OrderBy(o => o.Order).ToList();
            foreach (var item in list)
            {
                dic.Add(item.Name,item.EN_Name);
            }
            return dic;
        }
        public static void BindPnFix(this LookUpEdit cmb)
        {
            // Parent 0001 is shared with BindPnRotate; the Remark value 1 or 2 splits it into two
            // separate lists.
            Dictionary<string, string> dic = GetDic("0001","1");
            // A dictionary enumerates KeyValuePair items, which is why the members are named Key
            // and Value.
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            // With no matching entries the list stays empty and EditValue keeps whatever it held
            // before.
            if (dic.Keys.Count>0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }
        public static void BindPnRotate(this LookUpEdit cmb)
        {
            Dictionary<string, string> dic = GetDic("0001", "2");
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }
        public static void BindExWaveLength(this LookUpEdit cmb)
        {
            Dictionary<string, string> dic = GetDic("0002");
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }

        public static void BindUnitRm(this LookUpEdit cmb)
        {
            Dictionary<string, string> dic = GetDic("0003");
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }
        public static void BindUnitRm(this LookUpEdit cmb,string paramUnit)
        {
            Dictionary<string, string> dic = GetDic("0003");
            // Removing a key that is not in the map does nothing, so an unknown unit leaves the
            // full list.
            dic.Remove(paramUnit);
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }

        public static void BindUnitHw(this LookUpEdit cmb)
        {
            Dictionary<string, string> dic = GetDic("0004");
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }
        public static void BindUnitHw(this LookUpEdit cmb,string paramUnit)
        {
            Dictionary<string, string> dic = GetDic("0004");
            // nm and µm are removed together: paramUnit "µm" drops both, while any other unit
            // drops only itself. Keys compare by exact characters, so the micro sign must match
            // the cached Name.
            if (paramUnit=="nm"||paramUnit=="µm")
            {
                dic.Remove("nm");
                dic.Remove("µm");
            }
            else
            {
                dic.Remove(paramUnit);
            }
            
            cmb.Properties.DataSource = dic;
            cmb.Properties.DisplayMember = "Value";
            cmb.Properties.ValueMember = "Key";
            cmb.Properties.ShowHeader = false;
            cmb.Properties.ShowFooter = false;
            if (dic.Keys.Count > 0)
            {
                cmb.EditValue = dic.Keys.First();
            }
        }
    }
}
