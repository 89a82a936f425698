/*
 * Builds the lists of tables, columns and merge fields that letter templates can pick from.
 * GetTablesAndColumns reads the LINQ to SQL mapping of FINDataContext and lists every mapped
 * entity with its columns and CLR types. GetMergeFields turns the public properties of MergeFields
 * into one flat, sorted name list. GetMergeFieldsOrg groups the properties of MergeFieldsOrg by
 * the prefix before their first underscore. All three fill the same TableAndColumns and ColumnName
 * shapes fresh on each call and sort by name, so callers get a stable order whatever order
 * reflection or the mapping returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FinAdmin
{
    public static class clsTables
    {
        /// <summary>
        /// Opens a new data context only to read its mapping metadata, so no query is sent here and
        /// the result reflects the compiled mapping rather than the live database schema.
        /// </summary>
        public static List<TableAndColumns> GetTablesAndColumns()
        {
            List<TableAndColumns> em = new List<TableAndColumns>();

            using var dc = new FinDataLib.FINDataContext();


            foreach (var item in dc.Mapping.GetTables().ToList())
            {
                TableAndColumns tblCol = new TableAndColumns();

                // RowType.Name is the mapped entity class name, not the database table name, so
                // TableName holds the class name.
                tblCol.TableName = item.RowType.Name;

                List<ColumnName> colList = new List<ColumnName>();

                foreach (var z in item.RowType.DataMembers.ToList())
                {
                    ColumnName col = new ColumnName();
                    // MappedName is the column's name in the database and can differ from the
                    // member name; ColType gets the member's full CLR type name, such as
                    // System.String.
                    col.ColName = z.MappedName;
                    col.ColType = z.Type.FullName;
                    colList.Add(col);

                }

                tblCol.cols = colList.OrderBy(x => x.ColName).ToList();

                em.Add(tblCol);
            }

            em = em.OrderBy(x => x.TableName).ToList();

            return em;
        }

        
        /// <summary>
        /// Pairs a group name with its columns; the constructor starts cols as an empty list, so a
        /// new instance never holds a null list.
        /// </summary>
        public class TableAndColumns
        {
            public string TableName { get; set; }
            public List<ColumnName> cols { get; set; }

            public TableAndColumns()
            {
                cols = new List<ColumnName>();
            }
        }

        /// <summary>
        /// One selectable field; ColType holds a CLR type name only when filled by
        /// GetTablesAndColumns, and the merge-field methods leave it empty.
        /// </summary>
        public class ColumnName
        {
            public string ColName { get; set; }
            public string ColType { get; set; }
        }

        /// <summary>
        /// Each member name joins a group and a field with an underscore, in the same form and the
        /// same set as the properties of MergeFieldsOrg.
        /// </summary>
        public enum MergeField { 
            PFTransactions_TransDate,
            PFTransactions_Contract_Number,
            PFTransactions_BralatroContractReference,
            PFTransactions_First_Payment_Date,
            PFTransactions_Final_Payment_Date,
            PFTransactions_Payment_Amount,
            PFTransactions_Total_Payable,
            PFTransactions_Client_ID,
            PFTransactions_Client_Name,
            PFTransactions_Client_Surname,
            PFTransactions_Client_Cell,
            PFTransactions_Payment_Terms,


            BralatroClients_ClientNumber,
            BralatroClients_Initials,
            BralatroClients_Gender,
            

            BralatroInstallments_InstStatus, 
            BralatroInstallments_Installment,
            BralatroInstallments_InstDate, 
            BralatroInstallments_Amount,
            BralatroInstallments_Reference, 

            BralatroHistory_ActionDate, 
            BralatroHistory_InstNumber, 
            BralatroHistory_Amount, 
            BralatroHistory_Result
        }

        /// <summary>
        /// Each public property name of MergeFields becomes one entry, with no grouping and an
        /// empty type. The final sort is needed because reflection does not promise any property
        /// order.
        /// </summary>
        public static List<ColumnName> GetMergeFields()
        {
            List<ColumnName> TablesAndCols = new List<ColumnName>();

            foreach (string obj in typeof(MergeFields).GetProperties().Select(p => p.Name).ToList())
            {
               
                ColumnName tblCol = new ColumnName();

                tblCol.ColName = obj;
                tblCol.ColType = "";              

                TablesAndCols.Add(tblCol);
            }

            TablesAndCols = TablesAndCols.OrderBy(x => x.ColName).ToList();

            return TablesAndCols;
        }

        /// <summary>
        /// Its property names are the field names returned by GetMergeFields, so adding or renaming
        /// a property here changes that list with no other edit; the property types are never read
        /// there.
        /// </summary>
        public class MergeFields
        {           
            public DateTime TransDate { get; set; }
            public string Contract_Number { get; set; }
            public string ContractReference { get; set; }
            public DateTime First_Payment_Date { get; set; }
            public DateTime Final_Payment_Date { get; set; }
            public Double Payment_Amount { get; set; }
            public Double Total_Payable { get; set; }
            public string Client_ID { get; set; }
            public string Client_Name { get; set; }
            public string Client_Surname { get; set; }
            public string Client_Cell { get; set; }
            public string Client_Email { get; set; }
            public int Payment_Terms { get; set; }


            public string Initials { get; set; }
            public string Title { get; set; }
            public string Gender { get; set; }


            public string InstStatus { get; set; }
            public int Installment { get; set; }
            public DateTime InstDate { get; set; }
            public Double Amount { get; set; }


            public DateTime ActionDate { get; set; }
            public int InstNumber { get; set; }
            public string Result { get; set; }
            public string UserName { get; set; }
            public string BranchName { get; set; }
            public int Age { get; set; }
            public bool Afr { get; set; }
            public Double AmountOutstanding { get; set; }
            public int DaysOutstanding { get; set; }


        }

        /// <summary>
        /// Groups fields by the text before the first underscore: PFTransactions_First_Payment_Date
        /// becomes group PFTransactions with column First_Payment_Date, because a split count of
        /// two keeps any later underscores in the column part.
        /// </summary>
        public static List<TableAndColumns> GetMergeFieldsOrg()
        {
            List<TableAndColumns> TablesAndCols = new List<TableAndColumns>();

            // the whole list of properties in our model object
            List<string> propertyStrings = new List<string>();
            propertyStrings = typeof(MergeFieldsOrg).GetProperties().Select(p => p.Name).ToList();

            List<string> allwords = new List<string>();

            foreach (string obj in propertyStrings)
            {
                allwords.Add(obj.Split(new char[] { '_' }, 2)[0]);
            }

            // Distinct keeps one entry per prefix, so each group is built once; the order here
            // does not matter because groups are sorted before returning.
            allwords = allwords.Distinct().ToList();

            foreach (string item in allwords)
            {
                TableAndColumns tblCol = new TableAndColumns();
                List<ColumnName> colList = new List<ColumnName>();

                tblCol.TableName = item;

                // Membership is by substring, so a property joins every group whose name appears
                // anywhere in it; with the current names each property matches only its own
                // prefix.
                foreach (string s in propertyStrings.Where(x => x.Contains(item)).ToList())
                {
                    ColumnName col = new ColumnName();
                    // Every property needs an underscore: without one the split yields a single
                    // part and the [1] index throws.
                    col.ColName = s.Split(new char[] { '_' }, 2)[1];
                    col.ColType = "";
                    colList.Add(col);

                }

                tblCol.cols = colList.OrderBy(x => x.ColName).ToList();

                TablesAndCols.Add(tblCol);
            }

            TablesAndCols = TablesAndCols.OrderBy(x => x.TableName).ToList();

            return TablesAndCols;
        }

        /// <summary>
        /// Property names in Group_Field form drive GetMergeFieldsOrg, which reads only the names
        /// and never the types.
        /// </summary>
        public class MergeFieldsOrg
        {
            public DateTime PFTransactions_TransDate { get; set; }
            public string PFTransactions_Contract_Number { get; set; }
            public string PFTransactions_BralatroContractReference { get; set; }
            public DateTime PFTransactions_First_Payment_Date { get; set; }
            public DateTime PFTransactions_Final_Payment_Date { get; set; }
            public Double PFTransactions_Payment_Amount { get; set; }
            public Double PFTransactions_Total_Payable { get; set; }
            public string PFTransactions_Client_ID { get; set; }
            public string PFTransactions_Client_Name { get; set; }
            public string PFTransactions_Client_Surname { get; set; }
            public string PFTransactions_Client_Cell { get; set; }
            public int PFTransactions_Payment_Terms { get; set; }


            public string BralatroClients_ClientNumber { get; set; }
            public string BralatroClients_Initials { get; set; }
            public string BralatroClients_Gender { get; set; }


            public string BralatroInstallments_InstStatus { get; set; }
            public int BralatroInstallments_Installment { get; set; }
            public DateTime BralatroInstallments_InstDate { get; set; }
            public Double BralatroInstallments_Amount { get; set; }
            public string BralatroInstallments_Reference { get; set; }


            public DateTime BralatroHistory_ActionDate { get; set; }
            public int BralatroHistory_InstNumber { get; set; }
            public Double BralatroHistory_Amount { get; set; }
            public string BralatroHistory_Result { get; set; }


        }
    }
}
