/*
 * Maps labels of fields in a bank's return data to field names of ReturnBankOcurrence, as a table
 * adapter whose table name comes from DataBaseConstants.PrefixoDeTabela. The constructor hooks a
 * handler to OnBeforeLoadValues, and whenever that event is raised the handler replaces
 * InicialValues with six rows, all tied to bank code "001". Each column is a TableAdapterField
 * wrapped by a typed property that reads through GetInt32 or GetString and writes through Value,
 * while the FieldsName strings also serve as keys into Collumns.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using Obberel.DI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public class BankFieldOccr : TableAdapter
    {
        public struct Definition
        {
          /// <summary>
          /// The table name is worked out once, when the struct's static fields are first
          /// initialized, by passing "BankFieldOccr" to PrefixoDeTabela.
          /// </summary>
          public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BankFieldOccr");
        }
        /// <summary>
        /// These strings are passed as the first argument of each TableAdapterField below, and the
        /// handler uses FieldsName.BankCode as a key into Collumns.
        /// </summary>
        public struct FieldsName
        {
         public static readonly string ID = "ID";
         public static readonly string BankCode = "BankCode";
         public static readonly string BankField = "BankField";
         public static readonly string OccrField = "OccrField";
        }
        /// <summary>
        /// Each string is passed as the second argument of its TableAdapterField, and here every
        /// one repeats its column name.
        /// </summary>
        public struct FieldsDescription
        {
            public static readonly string ID = "ID";
            public static readonly string BankCode = "BankCode";
            public static readonly string BankField = "BankField";
            public static readonly string OccrField = "OccrField";
        }

        /// <summary>
        /// Every instance runs this constructor and gets its own subscription, including each row
        /// that the handler creates with new BankFieldOccr().
        /// </summary>
        public BankFieldOccr() : base(Definition.TableName, false)
        {
            InicialValue = true;
            OnBeforeLoadValues += BankField_OnBeforeLoadValues;
        }

        /// <summary>
        /// Chaining to this() first means InicialValue and the event subscription are already in
        /// place before CopyBy takes the values from pBankField.
        /// </summary>
        public BankFieldOccr(BankFieldOccr pBankField) : this()
        {
            this.CopyBy(pBankField);
        }

        void BankField_OnBeforeLoadValues(object sender, TableAdapterEventArgs e)
        {
            // A new list is assigned on each call, so raising the event again replaces the six
            // rows instead of adding a second set.
            InicialValues = new List<TableAdapter>();

            // Both "TIPO DE COBRANÇA" and "CARTEIRA" map to TypeCollect, so looking a row up by
            // OccrField can return two rows, while each BankField label appears only once.
            List<TableAdapter> lBankFields = new List<TableAdapter>
             {
                    new BankFieldOccr() {BankField = "TIPO DE COBRANÇA", OccrField = ReturnBankOcurrence.FieldsName.TypeCollect},
                    new BankFieldOccr() {BankField = "TIPO DE COBRANÇA ANTERIOR", OccrField = ReturnBankOcurrence.FieldsName.TypeCollectPrev},
                    new BankFieldOccr() {BankField = "VALOR DO LANÇAMENTO", OccrField = ReturnBankOcurrence.FieldsName.ValueRelease},
                    new BankFieldOccr() {BankField = "IOF DO DESCONTO", OccrField = ReturnBankOcurrence.FieldsName.ValueIOF},
                    new BankFieldOccr() {BankField = "JUROS DO DESCONTO", OccrField = ReturnBankOcurrence.FieldsName.ValueTax},
                    new BankFieldOccr() {BankField = "CARTEIRA", OccrField = ReturnBankOcurrence.FieldsName.TypeCollect},
             };

            // The bank code is written after the rows are built, through the column found by
            // FieldsName.BankCode rather than through the BankCode property, so all six rows get
            // "001".
            lBankFields.ForEach(c => c.Collumns[FieldsName.BankCode].Value = "001");
            InicialValues.AddRange(lBankFields);
        }

        /// <summary>
        /// ID is the only column built with an explicit DbType.Int32 and the extra arguments 11, 0,
        /// true and true, while the other three pass only a size.
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(
                                                                FieldsName.ID,
                                                                FieldsDescription.ID,
                                                                DbType.Int32,
                                                                11,
                                                                0,
                                                                true,
                                                                true
                                                                );

        public int Id
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        /// <summary>
        /// The size of 3 fits the three-character code "001" that the handler writes.
        /// </summary>
        private TableAdapterField m_BankCode = new TableAdapterField(
                                                                  FieldsName.BankCode,
                                                                  FieldsDescription.BankCode,
                                                                  3
                                                                  );

        public string BankCode
        {
            get { return m_BankCode.GetString(); }
            set { m_BankCode.Value = value; }
        }

        /// <summary>
        /// A size of 100 leaves room for long labels such as "TIPO DE COBRANÇA ANTERIOR".
        /// </summary>
        private TableAdapterField m_BankField = new TableAdapterField(
                                                                 FieldsName.BankField,
                                                                 FieldsDescription.BankField,
                                                                 100
                                                                 );

        public string BankField
        {
            get { return m_BankField.GetString(); }
            set { m_BankField.Value = value; }
        }

        private TableAdapterField m_OccrField = new TableAdapterField(
                                                                 FieldsName.OccrField,
                                                                 FieldsDescription.OccrField,
                                                                 100
                                                                 );

        public string OccrField
        {
            get { return m_OccrField.GetString(); }
            set { m_OccrField.Value = value; }
        }
       
    }
}
