/*
 * Builds a strongly typed ADO.NET DataSet, welsabexDataSet, that holds eleven tables. Nine of them
 * have their own DataTable subclass with typed rows, and two, Карти за гости and Рецепта TID, are
 * plain DataTables built inline. Construction flows through the data set's InitClass: each table
 * constructor first runs its own InitClass inside BeginInit and EndInit to add columns and keys,
 * the data set then adds the tables, links them with six relations that create no constraints, and
 * only after that sets the expression columns that read across those relations. Typed rows cache
 * their table and read columns through its column fields, and a DBNull in a nullable column
 * becomes a StrongTypingException. Six tables share the read-only auto-numbered int key that
 * AddAutoKey creates, and only КартиDataTable raises typed row events.
 */
using System;

namespace Welsabex
{
	
	
	/// <summary>
///Represents a strongly typed in-memory cache of data.
///</summary>
public partial class welsabexDataSet : global::System.Data.DataSet {
		
		/// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
		public partial class КартиDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Field for the "Пор №" key column. InitClass creates it and InitVars rebinds it by name
        /// on a clone. _Пор__Column, FindBy_Пор__ and КартиRow._Пор__ all reach the column through
        /// it, so it must point at a column of this very table instance.
        /// </summary>
        private global::System.Data.DataColumn _columnПор__;
        
        /// <summary>
        /// Field for the "Свободна" column, a bool computed from the Клиенти rows that refer to
        /// each card. welsabexDataSet.InitExpressions gives it its expression, which is why
        /// КартиRow exposes it without a setter.
        /// </summary>
        private global::System.Data.DataColumn columnСвободна;
        
        /// <summary>
        /// Multicast delegate behind КартиRowChanging. It is null until the first handler is added
        /// and again after the last is removed, which is why OnRowChanging tests it before calling.
        /// </summary>
        private КартиRowChangeEventHandler КартиRowChangingHandler;
        
        /// <summary>
        /// Delegate behind КартиRowChanged, invoked by OnRowChanged after a change has been
        /// applied.
        /// </summary>
        private КартиRowChangeEventHandler КартиRowChangedHandler;
        
        /// <summary>
        /// Delegate behind КартиRowDeleting, invoked by OnRowDeleting while the row's values can
        /// still be read.
        /// </summary>
        private КартиRowChangeEventHandler КартиRowDeletingHandler;
        
        /// <summary>
        /// Delegate behind КартиRowDeleted, invoked by OnRowDeleted once the row has been deleted.
        /// </summary>
        private КартиRowChangeEventHandler КартиRowDeletedHandler;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиDataTable() {
            this.TableName = "Карти";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Пор__Column {
            get {
                return this._columnПор__;
            }
        }

        /// <summary>
        /// Typed counterpart of the base RowChanging event. Handlers receive the row already cast
        /// to КартиRow together with the DataRowAction, for example Add when AddКартиRow inserts a
        /// row.
        /// </summary>
        public event КартиRowChangeEventHandler КартиRowChanging {
            add {
                // КартиRowChanging, КартиRowChanged, КартиRowDeleting and КартиRowDeleted each
                // store handlers in their own field, named after the event. Each is raised only by
                // the matching On... override below, so each field must stay paired with its
                // override.
                this.КартиRowChangingHandler += value;
            }
            remove {
                this.КартиRowChangingHandler -= value;
            }
        }
				
				/// <summary>
				/// Raised after a Карти row has been added or changed. e.Action tells which, for
				/// example Change after an edit of Пор № is committed.
				/// </summary>
				public event КартиRowChangeEventHandler КартиRowChanged {
            add {
                this.КартиRowChangedHandler += value;
            }
            remove {
                this.КартиRowChangedHandler -= value;
            }
        }
				
				/// <summary>
				/// Raised before a Карти row is deleted, while its values are still readable, for
				/// example to look up the clients whose Карта № still names the card.
				/// </summary>
				public event КартиRowChangeEventHandler КартиRowDeleting {
            add {
                this.КартиRowDeletingHandler += value;
            }
            remove {
                this.КартиRowDeletingHandler -= value;
            }
        }
				
				/// <summary>
				/// Raised after the deletion. Reading the row's current values at that point throws
				/// DeletedRowInaccessibleException.
				/// </summary>
				public event КартиRowChangeEventHandler КартиRowDeleted {
            add {
                this.КартиRowDeletedHandler += value;
            }
            remove {
                this.КартиRowDeletedHandler -= value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn СвободнаColumn {
            get {
                return columnСвободна;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиRow this[int index] {
            get {
                return ((КартиRow)(this.Rows[index]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AddКартиRow(КартиRow row) {
            this.Rows.Add(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиRow AddКартиRow(int _Пор__, bool Свободна) {
            // NewRow goes through NewRowFromBuilder, which is why the cast to КартиRow cannot fail
            // here.
            КартиRow rowКартиRow = ((КартиRow)(this.NewRow()));
            // Values are matched to columns by position, so the array must follow the order in
            // which InitClass adds the columns: Пор № first, then Свободна.
            object[] columnValuesArray = new object[] {
                    _Пор__,
                    Свободна};
            rowКартиRow.ItemArray = columnValuesArray;
            // The row joins the table only here. A duplicate Пор №, for example, surfaces as an
            // exception from this line, not from the ItemArray assignment.
            this.Rows.Add(rowКартиRow);
            return rowКартиRow;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиRow FindBy_Пор__(int _Пор__) {
            return ((КартиRow)(this.Rows.Find(new object[] {
                        _Пор__})));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataTable Clone() {
            КартиDataTable cln = ((КартиDataTable)(base.Clone()));
            // InitVars points the clone's column fields at the clone's own columns by name, so
            // _Пор__Column and СвободнаColumn of the clone return columns that are in the clone's
            // Columns collection.
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataTable CreateInstance() {
            return new КартиDataTable();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this._columnПор__ = base.Columns["Пор №"];
            this.columnСвободна = base.Columns["Свободна"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Creates "Пор №" as an int element column. The member names use underscores because
            // the space and "№" cannot appear in a C# identifier.
            this._columnПор__ = new global::System.Data.DataColumn("Пор №", typeof(int), null, global::System.Data.MappingType.Element);
            // These ExtendedProperties only record which generated members stand for the column
            // and what its user-visible name is. They are metadata on the column and change
            // nothing about how values are stored or checked.
            this._columnПор__.ExtendedProperties.Add("Generator_ColumnPropNameInRow", "_Пор__");
            this._columnПор__.ExtendedProperties.Add("Generator_ColumnPropNameInTable", "_Пор__Column");
            this._columnПор__.ExtendedProperties.Add("Generator_ColumnVarNameInTable", "_columnПор__");
            this._columnПор__.ExtendedProperties.Add("Generator_UserColumnName", "Пор №");
            base.Columns.Add(this._columnПор__);
            this.columnСвободна = new global::System.Data.DataColumn("Свободна", typeof(bool), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnСвободна);
            // The third argument, true, makes Constraint1 the table's primary key, and Rows.Find
            // in FindBy_Пор__ depends on that key.
            this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this._columnПор__}, true));
            // With DBNull refused and the column unique, every added Карти row carries a distinct
            // card number; adding a second row with Пор № 4, for example, throws.
            this._columnПор__.AllowDBNull = false;
            this._columnПор__.Unique = true;
            // Read-only because the value comes from the expression, not from callers, and
            // КартиRow accordingly exposes Свободна with a getter only.
            this.columnСвободна.ReadOnly = true;
            // A default of true matches what the expression yields for a card that no Клиенти row
            // refers to.
            this.columnСвободна.DefaultValue = ((object)(true));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиRow NewКартиRow() {
            return ((КартиRow)(this.NewRow()));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new КартиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(КартиRow);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitExpressions() {
            this.СвободнаColumn.Expression = "Count(Child(FK_Карти_Клиенти).Име) = 0";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            if ((this.КартиRowChangedHandler != null)) {
                this.КартиRowChangedHandler(this, new КартиRowChangeEvent(((КартиRow)(e.Row)), e.Action));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            if ((this.КартиRowChangingHandler != null)) {
                this.КартиRowChangingHandler(this, new КартиRowChangeEvent(((КартиRow)(e.Row)), e.Action));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            if ((this.КартиRowDeletedHandler != null)) {
                this.КартиRowDeletedHandler(this, new КартиRowChangeEvent(((КартиRow)(e.Row)), e.Action));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            if ((this.КартиRowDeletingHandler != null)) {
                this.КартиRowDeletingHandler(this, new КартиRowChangeEvent(((КартиRow)(e.Row)), e.Action));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void RemoveКартиRow(КартиRow row) {
            this.Rows.Remove(row);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The schema is taken from a whole new welsabexDataSet, so it covers every table and
            // relation, not only Карти.
            welsabexDataSet ds = new welsabexDataSet();
            // GetSchemaSerializable returns the data set's schema, and xs now holds it so the
            // complex type built below can rest on it.
            xs.Add(ds.GetSchemaSerializable());
            // The first wildcard admits, zero or more times, elements from the XML Schema
            // namespace, that is, an inline schema ahead of the data.
            global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
            any1.Namespace = "http://www.w3.org/2001/XMLSchema";
            any1.MinOccurs = new decimal(0);
            any1.MaxOccurs = decimal.MaxValue;
            any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any1);
            // The second wildcard requires at least one element from the diffgram namespace, the
            // format in which DataSet writes rows together with their change state.
            global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
            any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            any2.MinOccurs = new decimal(1);
            any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any2);
            global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
            attribute1.Name = "namespace";
            // Fixed to the data set's namespace, which ties the table type to the schema placed in
            // xs above.
            attribute1.FixedValue = ds.Namespace;
            type.Attributes.Add(attribute1);
            global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
            attribute2.Name = "tableTypeName";
            // Records the typed table class name alongside the namespace.
            attribute2.FixedValue = "КартиDataTable";
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            return type;
        }
    }
    // The row classes and the other tables follow at namespace level; the rest of the data set
    // is at the end of the file.
}
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class АбонаментRow : global::System.Data.DataRow {
        
        /// <summary>
        /// The owning table, cached once together with its typed column fields, so each property
        /// reads by DataColumn object rather than by name.
        /// </summary>
        private АбонаментDataTable tableАбонамент;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal АбонаментRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            // base(rb) has already tied the row to its table, so this.Table is the
            // АбонаментDataTable whose NewRowFromBuilder made the row, and the cast holds for rows
            // built that way.
            this.tableАбонамент = ((АбонаментDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Название {
            get {
                return ((string)(this[this.tableАбонамент.НазваниеColumn]));
            }
            set {
                this[this.tableАбонамент.НазваниеColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal Цена {
            get {
                // The unboxing cast is where a DBNull fails: DBNull.Value cannot be unboxed to
                // decimal, so it raises InvalidCastException, which the catch rethrows as
                // StrongTypingException naming the column and table.
                try {
                    return ((decimal)(this[this.tableАбонамент.ЦенаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Цена\' in table \'Абонамент\' is DBNull.", e);
                }
            }
            set {
                // Assigning a decimal boxes it into the column. Clearing the value needs
                // SetЦенаNull, because a decimal cannot be null.
                this[this.tableАбонамент.ЦенаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Прод__дни_ {
            get {
                try {
                    return ((int)(this[this.tableАбонамент._Прод__дни_Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Прод (дни)\' in table \'Абонамент\' is DBNull.", e);
                }
            }
            set {
                this[this.tableАбонамент._Прод__дни_Column] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Посещения {
            get {
                try {
                    return ((int)(this[this.tableАбонамент.ПосещенияColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Посещения\' in table \'Абонамент\' is DBNull.", e);
                }
            }
            set {
                this[this.tableАбонамент.ПосещенияColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsЦенаNull() {
            return this.IsNull(this.tableАбонамент.ЦенаColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetЦенаNull() {
            this[this.tableАбонамент.ЦенаColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Is_Прод__дни_Null() {
            return this.IsNull(this.tableАбонамент._Прод__дни_Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Set_Прод__дни_Null() {
            this[this.tableАбонамент._Прод__дни_Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsПосещенияNull() {
            return this.IsNull(this.tableАбонамент.ПосещенияColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetПосещенияNull() {
            this[this.tableАбонамент.ПосещенияColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public АбонаментиRow[] GetАбонаментиRows() {
            // The relation is looked up by name in this table's ChildRelations, so the string must
            // match the name given in welsabexDataSet.InitClass, or the lookup yields null and the
            // call fails.
            return ((АбонаментиRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Абонамент_Абонаменти"])));
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class ДоставкиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Owning table, cached so the properties below can use its typed column fields.
        /// </summary>
        private ДоставкиDataTable tableДоставки;
				
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ДоставкиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableДоставки = ((ДоставкиDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Пор__ {
            get {
                return ((int)(this[this.tableДоставки._Пор__Column]));
            }
            set {
                this[this.tableДоставки._Пор__Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Продукт {
            get {
                try {
                    return ((string)(this[this.tableДоставки.ПродуктColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Продукт\' in table \'Доставки\' is DBNull.", e);
                }
            }
            set {
                this[this.tableДоставки.ПродуктColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public float Кол {
            get {
                try {
                    return ((float)(this[this.tableДоставки.КолColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Кол\' in table \'Доставки\' is DBNull.", e);
                }
            }
            set {
                this[this.tableДоставки.КолColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decimal Цена {
            get {
                try {
                    return ((decimal)(this[this.tableДоставки.ЦенаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Цена\' in table \'Доставки\' is DBNull.", e);
                }
            }
            set {
                this[this.tableДоставки.ЦенаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Дата {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableДоставки.ДатаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Дата\' in table \'Доставки\' is DBNull.", e);
                }
            }
            set {
                this[this.tableДоставки.ДатаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ПродуктиRow ПродуктиRow {
            get {
                return ((ПродуктиRow)(this.GetParentRow(this.Table.ParentRelations["FK_Продукти_Доставки"])));
            }
            set {
                // Setting copies the parent's Продукт into this row's Продукт, which moves this
                // delivery's Кол out of one product's Кр салдо and into the other's.
                this.SetParentRow(value, this.Table.ParentRelations["FK_Продукти_Доставки"]);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsПродуктNull() {
            return this.IsNull(this.tableДоставки.ПродуктColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetПродуктNull() {
            this[this.tableДоставки.ПродуктColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsКолNull() {
            return this.IsNull(this.tableДоставки.КолColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetКолNull() {
            this[this.tableДоставки.КолColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsЦенаNull() {
            return this.IsNull(this.tableДоставки.ЦенаColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetЦенаNull() {
            this[this.tableДоставки.ЦенаColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsДатаNull() {
            return this.IsNull(this.tableДоставки.ДатаColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetДатаNull() {
            this[this.tableДоставки.ДатаColumn] = global::System.Convert.DBNull;
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class КлиентиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Owning table, cached so each property below reads through its typed column fields.
        /// </summary>
        private КлиентиDataTable tableКлиенти;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal КлиентиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableКлиенти = ((КлиентиDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Клиент__ {
            get {
                return ((int)(this[this.tableКлиенти._Клиент__Column]));
            }
            set {
                this[this.tableКлиенти._Клиент__Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Снимка__ {
            get {
                try {
                    return ((int)(this[this.tableКлиенти._Снимка__Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Снимка №\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти._Снимка__Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Име {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.ИмеColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Име\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.ИмеColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Фамилия {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.ФамилияColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Фамилия\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.ФамилияColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Рожд_дата {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableКлиенти.Рожд_датаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Рожд дата\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.Рожд_датаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Адрес {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.АдресColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Адрес\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.АдресColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Телефон {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.ТелефонColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Телефон\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.ТелефонColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string _E_mail {
            get {
                try {
                    return ((string)(this[this.tableКлиенти._E_mailColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'E-mail\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти._E_mailColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Добавен_на {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableКлиенти.Добавен_наColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Добавен на\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.Добавен_наColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Добавен_от {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.Добавен_отColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Добавен от\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.Добавен_отColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Посл_посещение_от {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableКлиенти.Посл_посещение_отColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Посл посещение от\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.Посл_посещение_отColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Посл_посещение_до {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableКлиенти.Посл_посещение_доColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Посл посещение до\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.Посл_посещение_доColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Забележка {
            get {
                try {
                    return ((string)(this[this.tableКлиенти.ЗабележкаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Забележка\' in table \'Клиенти\' is DBNull.", e);
                }
            }
            set {
                this[this.tableКлиенти.ЗабележкаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КартиRow КартиRow {
            get {
                return ((КартиRow)(this.GetParentRow(this.Table.ParentRelations["FK_Карти_Клиенти"])));
            }
            set {
                // Setting copies the card's Пор № into Карта №. When Име is set, this turns
                // Свободна of the new card to false and may turn the old card back to true.
                this.SetParentRow(value, this.Table.ParentRelations["FK_Карти_Клиенти"]);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public СлужителиRow СлужителиRow {
            get {
                return ((СлужителиRow)(this.GetParentRow(this.Table.ParentRelations["СлужителиКлиенти"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["СлужителиКлиенти"]);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ГалерияRow ГалерияRow {
            get {
                return ((ГалерияRow)(this.GetParentRow(this.Table.ParentRelations["FK_Галерия_Клиенти"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["FK_Галерия_Клиенти"]);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Is_Снимка__Null() {
            return this.IsNull(this.tableКлиенти._Снимка__Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Set_Снимка__Null() {
            this[this.tableКлиенти._Снимка__Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsИмеNull() {
            return this.IsNull(this.tableКлиенти.ИмеColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetИмеNull() {
            this[this.tableКлиенти.ИмеColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsФамилияNull() {
            return this.IsNull(this.tableКлиенти.ФамилияColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetФамилияNull() {
            this[this.tableКлиенти.ФамилияColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsРожд_датаNull() {
            return this.IsNull(this.tableКлиенти.Рожд_датаColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetРожд_датаNull() {
            this[this.tableКлиенти.Рожд_датаColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsАдресNull() {
            return this.IsNull(this.tableКлиенти.АдресColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetАдресNull() {
            this[this.tableКлиенти.АдресColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsТелефонNull() {
            return this.IsNull(this.tableКлиенти.ТелефонColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetТелефонNull() {
            this[this.tableКлиенти.ТелефонColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Is_E_mailNull() {
            return this.IsNull(this.tableКлиенти._E_mailColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Set_E_mailNull() {
            this[this.tableКлиенти._E_mailColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsДобавен_наNull() {
            return this.IsNull(this.tableКлиенти.Добавен_наColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetДобавен_наNull() {
            this[this.tableКлиенти.Добавен_наColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsДобавен_отNull() {
            return this.IsNull(this.tableКлиенти.Добавен_отColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetДобавен_отNull() {
            this[this.tableКлиенти.Добавен_отColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsПосл_посещение_отNull() {
            return this.IsNull(this.tableКлиенти.Посл_посещение_отColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetПосл_посещение_отNull() {
            this[this.tableКлиенти.Посл_посещение_отColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsПосл_посещение_доNull() {
            return this.IsNull(this.tableКлиенти.Посл_посещение_доColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetПосл_посещение_доNull() {
            this[this.tableКлиенти.Посл_посещение_доColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsЗабележкаNull() {
            return this.IsNull(this.tableКлиенти.ЗабележкаColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetЗабележкаNull() {
            this[this.tableКлиенти.ЗабележкаColumn] = global::System.Convert.DBNull;
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ПродажбиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Owning table. Its Цена and Дата columns have no typed properties on this row and are
        /// read through the row indexer by name.
        /// </summary>
        private ПродажбиDataTable tableПродажби;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ПродажбиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableПродажби = ((ПродажбиDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Пор__ {
            get {
                return ((int)(this[this.tableПродажби._Пор__Column]));
            }
            set {
                this[this.tableПродажби._Пор__Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string _Продукт_Услуга {
            get {
                try {
                    return ((string)(this[this.tableПродажби._Продукт_УслугаColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Продукт/Услуга\' in table \'Продажби\' is DBNull.", e);
                }
            }
            set {
                this[this.tableПродажби._Продукт_УслугаColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public float Кол {
            get {
                try {
                    return ((float)(this[this.tableПродажби.КолColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Кол\' in table \'Продажби\' is DBNull.", e);
                }
            }
            set {
                this[this.tableПродажби.КолColumn] = value;
            }
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class КартиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Owning table, typed as the nested welsabexDataSet.КартиDataTable, which holds this row's
        /// column fields.
        /// </summary>
        private welsabexDataSet.КартиDataTable tableКарти;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal КартиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            // The cast holds because КартиDataTable.NewRowFromBuilder is what creates КартиRow
            // objects.
            this.tableКарти = ((welsabexDataSet.КартиDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int _Пор__ {
            get {
                return ((int)(this[this.tableКарти._Пор__Column]));
            }
            set {
                this[this.tableКарти._Пор__Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Свободна {
            get {
                return ((bool)(this[this.tableКарти.СвободнаColumn]));
            }
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class АбонаментиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Row type with no typed members; callers reach columns such as "Ост посещения" through
        /// the row indexer by name. The type still matters, because GetАбонаментиRows casts to
        /// АбонаментиRow[].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal АбонаментиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class ПродуктиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Row type with no typed members. ДоставкиRow.ПродуктиRow casts its parent to this type,
        /// and Кр салдо, Разход and the other columns are read by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ПродуктиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class СлужителиRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Row type with no typed members. КлиентиRow.СлужителиRow casts to it, and Админ права and
        /// the other columns are read by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal СлужителиRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class ГалерияRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Row type with no typed members. The image bytes are read from the "Снимка" column by
        /// name, and КлиентиRow.ГалерияRow casts to this type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ГалерияRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class АбонаментDataTable : global::System.Data.DataTable {
        
        /// <summary>
        /// Field for "Название", the table's primary key and the parent column of
        /// FK_Абонамент_Абонаменти.
        /// </summary>
        private global::System.Data.DataColumn columnНазвание;
        
        /// <summary>
        /// Fields for the optional columns, each read by АбонаментRow through a try that turns
        /// DBNull into StrongTypingException.
        /// </summary>
        private global::System.Data.DataColumn columnЦена;
        
        private global::System.Data.DataColumn _columnПрод__дни_;
        
        private global::System.Data.DataColumn columnПосещения;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public АбонаментDataTable() {
            this.TableName = "Абонамент";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn НазваниеColumn {
            get {
                return this.columnНазвание;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ЦенаColumn {
            get {
                return this.columnЦена;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Прод__дни_Column {
            get {
                return this._columnПрод__дни_;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ПосещенияColumn {
            get {
                return this.columnПосещения;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.columnНазвание = new global::System.Data.DataColumn("Название", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnНазвание);
            this.columnЦена = new global::System.Data.DataColumn("Цена", typeof(decimal), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnЦена);
            this._columnПрод__дни_ = new global::System.Data.DataColumn("Прод (дни)", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnПрод__дни_);
            this.columnПосещения = new global::System.Data.DataColumn("Посещения", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnПосещения);
            // The argument true makes this unique constraint the primary key, so no two plans
            // share a Название; adding a second plan under an existing name throws
            // ConstraintException.
            this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnНазвание}, true));
            this.columnНазвание.AllowDBNull = false;
            this.columnНазвание.Unique = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new АбонаментRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(АбонаментRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class АбонаментиDataTable : global::System.Data.DataTable {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public АбонаментиDataTable() {
            this.TableName = "Абонаменти";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The key column is not kept in a field, so it is reached by its name "Пор №".
            welsabexDataSet.AddAutoKey(this, "Пор №");
            // GetАбонаментиRows finds a row only when this column equals a Название in Абонамент;
            // no constraint checks that it does.
            base.Columns.Add("Абонамент", typeof(string));
            base.Columns.Add("Клиент №", typeof(int));
            base.Columns.Add("Закупен на", typeof(global::System.DateTime));
            base.Columns.Add("Изтича на", typeof(global::System.DateTime));
            base.Columns.Add("Ост посещения", typeof(int));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new АбонаментиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(АбонаментиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class ДоставкиDataTable : global::System.Data.DataTable {
        
        private global::System.Data.DataColumn _columnПор__;
        
        /// <summary>
        /// Field for "Продукт", the column through which a delivery is tied to its product.
        /// </summary>
        private global::System.Data.DataColumn columnПродукт;
        
        private global::System.Data.DataColumn columnКол;
        
        private global::System.Data.DataColumn columnЦена;
        
        private global::System.Data.DataColumn columnДата;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ДоставкиDataTable() {
            this.TableName = "Доставки";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Пор__Column {
            get {
                return this._columnПор__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ПродуктColumn {
            get {
                return this.columnПродукт;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn КолColumn {
            get {
                return this.columnКол;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ЦенаColumn {
            get {
                return this.columnЦена;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ДатаColumn {
            get {
                return this.columnДата;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // AddAutoKey adds the column and makes it the primary key, and the field keeps it for
            // _Пор__Column and ДоставкиRow._Пор__.
            this._columnПор__ = welsabexDataSet.AddAutoKey(this, "Пор №");
            // Продукт is the child column of FK_Продукти_Доставки, which the Sum in Кр салдо
            // follows.
            this.columnПродукт = new global::System.Data.DataColumn("Продукт", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnПродукт);
            this.columnКол = new global::System.Data.DataColumn("Кол", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnКол);
            this.columnЦена = new global::System.Data.DataColumn("Цена", typeof(decimal), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnЦена);
            this.columnДата = new global::System.Data.DataColumn("Дата", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnДата);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ДоставкиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(ДоставкиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class КлиентиDataTable : global::System.Data.DataTable {
        
        /// <summary>
        /// Field for the auto key "Клиент №".
        /// </summary>
        private global::System.Data.DataColumn _columnКлиент__;
        
        private global::System.Data.DataColumn _columnСнимка__;
        
        private global::System.Data.DataColumn columnИме;
        
        private global::System.Data.DataColumn columnФамилия;
        
        private global::System.Data.DataColumn columnРожд_дата;
        
        private global::System.Data.DataColumn columnАдрес;
        
        private global::System.Data.DataColumn columnТелефон;
        
        private global::System.Data.DataColumn _columnE_mail;
        
        private global::System.Data.DataColumn columnДобавен_на;
        
        private global::System.Data.DataColumn columnДобавен_от;
        
        private global::System.Data.DataColumn columnПосл_посещение_от;
        
        private global::System.Data.DataColumn columnПосл_посещение_до;
        
        private global::System.Data.DataColumn columnЗабележка;
        
        /// <summary>
        /// Field for "Карта №", the child column of FK_Карти_Клиенти and the column the Свободна
        /// expression of Карти follows.
        /// </summary>
        private global::System.Data.DataColumn _columnКарта__;
        
        /// <summary>
        /// Field for "Служител №", the child column of СлужителиКлиенти.
        /// </summary>
        private global::System.Data.DataColumn _columnСлужител__;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public КлиентиDataTable() {
            this.TableName = "Клиенти";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Клиент__Column {
            get {
                return this._columnКлиент__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Снимка__Column {
            get {
                return this._columnСнимка__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ИмеColumn {
            get {
                return this.columnИме;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ФамилияColumn {
            get {
                return this.columnФамилия;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn Рожд_датаColumn {
            get {
                return this.columnРожд_дата;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn АдресColumn {
            get {
                return this.columnАдрес;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ТелефонColumn {
            get {
                return this.columnТелефон;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _E_mailColumn {
            get {
                return this._columnE_mail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn Добавен_наColumn {
            get {
                return this.columnДобавен_на;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn Добавен_отColumn {
            get {
                return this.columnДобавен_от;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn Посл_посещение_отColumn {
            get {
                return this.columnПосл_посещение_от;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn Посл_посещение_доColumn {
            get {
                return this.columnПосл_посещение_до;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn ЗабележкаColumn {
            get {
                return this.columnЗабележка;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Карта__Column {
            get {
                return this._columnКарта__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Служител__Column {
            get {
                return this._columnСлужител__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this._columnКлиент__ = welsabexDataSet.AddAutoKey(this, "Клиент №");
            this._columnСнимка__ = new global::System.Data.DataColumn("Снимка №", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnСнимка__);
            this.columnИме = new global::System.Data.DataColumn("Име", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnИме);
            this.columnФамилия = new global::System.Data.DataColumn("Фамилия", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnФамилия);
            this.columnРожд_дата = new global::System.Data.DataColumn("Рожд дата", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnРожд_дата);
            this.columnАдрес = new global::System.Data.DataColumn("Адрес", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnАдрес);
            this.columnТелефон = new global::System.Data.DataColumn("Телефон", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnТелефон);
            this._columnE_mail = new global::System.Data.DataColumn("E-mail", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnE_mail);
            this.columnДобавен_на = new global::System.Data.DataColumn("Добавен на", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnДобавен_на);
            this.columnДобавен_от = new global::System.Data.DataColumn("Добавен от", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnДобавен_от);
            this.columnПосл_посещение_от = new global::System.Data.DataColumn("Посл посещение от", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnПосл_посещение_от);
            this.columnПосл_посещение_до = new global::System.Data.DataColumn("Посл посещение до", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnПосл_посещение_до);
            this.columnЗабележка = new global::System.Data.DataColumn("Забележка", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnЗабележка);
            // Карта № is a plain int column; the link to Карти is made by the relation in
            // welsabexDataSet.InitClass, not here.
            this._columnКарта__ = new global::System.Data.DataColumn("Карта №", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnКарта__);
            this._columnСлужител__ = new global::System.Data.DataColumn("Служител №", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnСлужител__);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new КлиентиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(КлиентиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class ПродажбиDataTable : global::System.Data.DataTable {
        
        /// <summary>
        /// Field for the auto key "Пор №" of Продажби.
        /// </summary>
        private global::System.Data.DataColumn _columnПор__;
        
        private global::System.Data.DataColumn _columnПродукт_Услуга;
        
        private global::System.Data.DataColumn columnКол;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ПродажбиDataTable() {
            this.TableName = "Продажби";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Пор__Column {
            get {
                return this._columnПор__;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn _Продукт_УслугаColumn {
            get {
                return this._columnПродукт_Услуга;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Data.DataColumn КолColumn {
            get {
                return this.columnКол;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this._columnПор__ = welsabexDataSet.AddAutoKey(this, "Пор №");
            this._columnПродукт_Услуга = new global::System.Data.DataColumn("Продукт/Услуга", typeof(string), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this._columnПродукт_Услуга);
            this.columnКол = new global::System.Data.DataColumn("Кол", typeof(float), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnКол);
            // Цена and Дата are added by name with no field, so ПродажбиRow has no typed property
            // for them.
            base.Columns.Add("Цена", typeof(decimal));
            base.Columns.Add("Дата", typeof(global::System.DateTime));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ПродажбиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(ПродажбиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class ПродуктиDataTable : global::System.Data.DataTable {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ПродуктиDataTable() {
            this.TableName = "Продукти";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Columns.Add returns the new column, so the key column is created and made primary in
            // one statement, and a second product with the same Продукт throws.
            this.PrimaryKey = new global::System.Data.DataColumn[] {
                        base.Columns.Add("Продукт", typeof(string))};
            base.Columns.Add("Цена", typeof(decimal));
            // Разход defaults to 0, so Кр салдо of a new product equals its deliveries. Deliveries
            // of 10 and 5 give 15, for example, and with Разход 3 the result is 12.
            base.Columns.Add("Разход", typeof(float)).DefaultValue = 0F;
            base.Columns.Add("Дата", typeof(global::System.DateTime));
            // The stock: the quantity delivered less the quantity used. The expression is set in
            // welsabexDataSet.InitExpressions, once the relation to Доставки exists.
            base.Columns.Add("Кр салдо", typeof(float));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ПродуктиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(ПродуктиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class СлужителиDataTable : global::System.Data.DataTable {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public СлужителиDataTable() {
            this.TableName = "Служители";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The return value is not kept, because the relation СлужителиКлиенти reaches this
            // column by name.
            welsabexDataSet.AddAutoKey(this, "Служител №");
            base.Columns.Add("Име", typeof(string));
            base.Columns.Add("Фамилия", typeof(string));
            base.Columns.Add("Рожд дата", typeof(global::System.DateTime));
            // New staff rows start with Админ права false unless a value is given.
            base.Columns.Add("Админ права", typeof(bool)).DefaultValue = false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new СлужителиRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(СлужителиRow);
        }
    }
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    public class ГалерияDataTable : global::System.Data.DataTable {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ГалерияDataTable() {
            this.TableName = "Галерия";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Снимка № is the auto key that Снимка № of Клиенти refers to through
            // FK_Галерия_Клиенти.
            welsabexDataSet.AddAutoKey(this, "Снимка №");
            // The image is held as a byte[] in each row.
            base.Columns.Add("Снимка", typeof(byte[]));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ГалерияRow(builder);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(ГалерияRow);
        }
    }
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class welsabexDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// One typed field per table. InitClass fills them, and the relations and expressions reach
        /// columns through them.
        /// </summary>
        private КартиDataTable tableКарти;
        
        private СлужителиDataTable tableСлужители;
        
        private ГалерияDataTable tableГалерия;
        
        private КлиентиDataTable tableКлиенти;
        
        /// <summary>
        /// Plain DataTable built inline in InitClass, with no typed row or column members.
        /// </summary>
        private global::System.Data.DataTable tableКарти_за_гости;
        
        private АбонаментDataTable tableАбонамент;
        
        private АбонаментиDataTable tableАбонаменти;
        
        private ПродажбиDataTable tableПродажби;
        
        private ПродуктиDataTable tableПродукти;
        
        private ДоставкиDataTable tableДоставки;
        
        /// <summary>
        /// Also a plain DataTable; its Цена and Общо columns are computed by expressions.
        /// </summary>
        private global::System.Data.DataTable tableРецепта_TID;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public welsabexDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the root element name when the data set is written to XML.
            this.DataSetName = "welsabexDataSet";
            // Each typed table builds its own columns in its constructor; adding it here makes it
            // reachable by name in Tables.
            this.tableКарти = new КартиDataTable();
            base.Tables.Add(this.tableКарти);
            this.tableСлужители = new СлужителиDataTable();
            base.Tables.Add(this.tableСлужители);
            this.tableГалерия = new ГалерияDataTable();
            base.Tables.Add(this.tableГалерия);
            this.tableКлиенти = new КлиентиDataTable();
            base.Tables.Add(this.tableКлиенти);
            // Tables.Add(name) creates and returns an empty table, which then receives its
            // columns.
            this.tableКарти_за_гости = base.Tables.Add("Карти за гости");
            // Guest cards are keyed on Карта №, so each number appears at most once in this table.
            this.tableКарти_за_гости.PrimaryKey = new global::System.Data.DataColumn[] {
                        this.tableКарти_за_гости.Columns.Add("Карта №", typeof(int))};
            this.tableКарти_за_гости.Columns.Add("Име", typeof(string));
            this.tableКарти_за_гости.Columns.Add("Посл посещение от", typeof(global::System.DateTime));
            this.tableКарти_за_гости.Columns.Add("Посл посещение до", typeof(global::System.DateTime));
            this.tableАбонамент = new АбонаментDataTable();
            base.Tables.Add(this.tableАбонамент);
            this.tableАбонаменти = new АбонаментиDataTable();
            base.Tables.Add(this.tableАбонаменти);
            this.tableПродажби = new ПродажбиDataTable();
            base.Tables.Add(this.tableПродажби);
            this.tableПродукти = new ПродуктиDataTable();
            base.Tables.Add(this.tableПродукти);
            this.tableДоставки = new ДоставкиDataTable();
            base.Tables.Add(this.tableДоставки);
            // The sale list of frmBuyReceipt. Tables whose name ends in TID are not saved.
            this.tableРецепта_TID = base.Tables.Add("Рецепта TID");
            // Keying the list on Продукт lets each product appear once; adding the same product a
            // second time throws ConstraintException.
            this.tableРецепта_TID.PrimaryKey = new global::System.Data.DataColumn[] {
                        this.tableРецепта_TID.Columns.Add("Продукт", typeof(string))};
            this.tableРецепта_TID.Columns.Add("Количество", typeof(float));
            this.tableРецепта_TID.Columns.Add("Цена", typeof(decimal));
            this.tableРецепта_TID.Columns.Add("Общо", typeof(decimal));
            // Relations only, without foreign key constraints: DataBase saves one table at a time, so a
            // saved child may refer to a parent that was never saved, and the data must still load.
            this.Relations.Add("FK_Карти_Клиенти", this.tableКарти._Пор__Column, this.tableКлиенти._Карта__Column, false);
            // СлужителиКлиенти links each client to a staff member by Служител №, and
            // КлиентиRow.СлужителиRow reads it by this exact name.
            this.Relations.Add("СлужителиКлиенти", this.tableСлужители.Columns["Служител №"], this.tableКлиенти._Служител__Column, false);
            // Links a client's Снимка № to a Галерия row.
            this.Relations.Add("FK_Галерия_Клиенти", this.tableГалерия.Columns["Снимка №"], this.tableКлиенти._Снимка__Column, false);
            // Links purchased plans to their definition by text: Абонаменти.Абонамент must equal
            // Абонамент.Название for the rows to match.
            this.Relations.Add("FK_Абонамент_Абонаменти", this.tableАбонамент.НазваниеColumn, this.tableАбонаменти.Columns["Абонамент"], false);
            // The Sum in the Кр салдо expression walks this relation to the Доставки rows of each
            // product.
            this.Relations.Add("FK_Продукти_Доставки", this.tableПродукти.Columns["Продукт"], this.tableДоставки.ПродуктColumn, false);
            // Lets each line of Рецепта TID take its price from the product with the same Продукт.
            this.Relations.Add("FK_Продукти_Рецепта", this.tableПродукти.Columns["Продукт"], this.tableРецепта_TID.Columns["Продукт"], false);
            // Runs last, because every expression names a relation, and that relation must exist
            // when the expression is set.
            this.InitExpressions();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitExpressions() {
            // Example: card 3 with two clients holding Карта № 3 and Име set counts 2, so Свободна
            // is false; once both clients move to other cards the count is 0 and Свободна becomes
            // true.
            this.tableКарти.СвободнаColumn.Expression = "Count(Child(FK_Карти_Клиенти).Име) = 0";
            // No deliveries give a null Sum, which counts as 0 delivered.
            this.tableПродукти.Columns["Кр салдо"].Expression = "IsNull(Sum(Child(FK_Продукти_Доставки).Кол), 0) - Разход";
            // The price of each line is the product's Цена; a product with Цена 2.50 makes that
            // line's Цена 2.50.
            this.tableРецепта_TID.Columns["Цена"].Expression = "Parent(FK_Продукти_Рецепта).Цена";
            // Line total: Количество 4 with Цена 2.50 gives Общо 10.00, and it follows any change
            // to Количество or to the product's Цена.
            this.tableРецепта_TID.Columns["Общо"].Expression = "Количество * Цена";
        }
        
        /// <summary>
        /// Adds the auto-numbered key column, numbered from 1, to the table.
        /// </summary>
        internal static global::System.Data.DataColumn AddAutoKey(global::System.Data.DataTable table, string name) {
            // Adds the column by name and type; Columns.Add throws DuplicateNameException if the
            // table already has a column with this name.
            global::System.Data.DataColumn column = table.Columns.Add(name, typeof(int));
            // AutoIncrement fills the column on each new row. With seed 1 and the default step of
            // 1, the rows get 1, 2, 3 and so on.
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            // DBNull is refused and, once a row is in the table, its number cannot be changed, so
            // the key stays stable for the relations that point at it.
            column.AllowDBNull = false;
            column.ReadOnly = true;
            // Setting PrimaryKey replaces any key the table had, so each caller runs this once,
            // before adding its other columns.
            table.PrimaryKey = new global::System.Data.DataColumn[] {
                        column};
            // Returned so callers can keep the column in a field; three of the six callers do.
            return column;
        }
        
        /// <summary>
        /// Handler type for the four Карти row events; sender is the КартиDataTable that raised the
        /// event.
        /// </summary>
        public delegate void КартиRowChangeEventHandler(object sender, КартиRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class КартиRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Row and action are set once in the constructor and exposed read-only.
            /// </summary>
            private КартиRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public КартиRowChangeEvent(КартиRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public КартиRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
}
}
