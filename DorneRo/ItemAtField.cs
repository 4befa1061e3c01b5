namespace DorneRo
{
    /// <summary>
    /// 数据表字段和条目内容映射
    /// </summary>
    [System.Serializable]
    public class ItemAtField
    {
        /// <summary>
        /// 条目名称
        /// </summary>
        public string ItemName = string.Empty;

        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName = string.Empty;

        /// <summary>
        /// 字段对应的值是否是图片路径
        /// </summary>
        public bool IsImage = false;

        /// <summary>
        /// When IsImage is true, the field value is appended to the photo server address instead of
        /// being shown as text.
        /// </summary>
        public ItemAtField()
        {
        }
    }
}
