namespace UIConfig.Controls
{
    /// <summary>
    /// Грид у віртуальному режимі: значення комірок береться з VirtualBindingSource за DataPropertyName колонки
    /// </summary>
    public class DataGridViewVirtual : DataGridView
    {
        [DefaultValue(null)]
        public BindingSource VirtualBindingSource { get; set; }

        /// <summary>
        /// Рядок джерела під поточною коміркою, або null
        /// </summary>
        [Browsable(false)]
        public DataRowView DataRowViewCurrent
        {
            get
            {
                if (CurrentCell == null || VirtualBindingSource == null || CurrentCell.RowIndex < 0 || CurrentCell.RowIndex >= VirtualBindingSource.Count)
                    return null;
                return VirtualBindingSource[CurrentCell.RowIndex] as DataRowView;
            }
        }

        /// <summary>
        /// Перемалювати грид: значення комірок запитуються знову
        /// </summary>
        public void VirtualInvalidate()
        {
            Invalidate();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (VirtualBindingSource != null && e.RowIndex >= 0 && e.RowIndex < VirtualBindingSource.Count && e.ColumnIndex >= 0)
            {
                string strProperty = Columns[e.ColumnIndex].DataPropertyName;
                if (!string.IsNullOrEmpty(strProperty) && VirtualBindingSource[e.RowIndex] is DataRowView rowView && rowView.Row.Table.Columns.Contains(strProperty))
                    e.Value = rowView[strProperty];
            }
            base.OnCellValueNeeded(e);
        }
    }
}
