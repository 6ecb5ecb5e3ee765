public sealed partial class TableAdapterManager {
    
    /// <summary>
    ///Update order option
    ///</summary>
    public enum UpdateOrderOption {
        
        InsertUpdateDelete = 0,
        
        UpdateInsertDelete = 1,
    }
    
    private sealed partial class RowOrderComparer {
        
        /// <summary>
        ///The row's topmost parent through the relation, and how many steps up it is.
        ///</summary>
        private System.Data.DataRow GetRoot(System.Data.DataRow row, out int distance) {
            System.Data.DataRow root = row;
            distance = 0;
            System.Collections.Generic.List<System.Data.DataRow> traversed = new System.Collections.Generic.List<System.Data.DataRow>();
            traversed.Add(row);
            System.Data.DataRow parent = row.GetParentRow(this._relation, System.Data.DataRowVersion.Default);
            while (parent != null && !traversed.Contains(parent)) {
                distance = (distance + 1);
                root = parent;
                traversed.Add(parent);
                parent = parent.GetParentRow(this._relation, System.Data.DataRowVersion.Default);
            }
            return root;
        }
    }
}
