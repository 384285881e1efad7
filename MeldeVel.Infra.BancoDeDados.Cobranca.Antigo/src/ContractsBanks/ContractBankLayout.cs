/*
 * Maps rows of the ContractBankLayout table, keyed by ID, onto properties. Each row holds two
 * binary layouts, a boolean flag and a query text of up to 4000 characters. The binary columns are
 * exposed as MemoryStream properties: a read wraps the stored byte array, and a write stores the
 * stream's bytes. Rows load one at a time through GetByKey, or all together through GetAll, which
 * calls GetData with no query and builds one object per row.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankLayout : TableAdapter 
    {
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true);
        private TableAdapterField m_Layout = new TableAdapterField(FieldsName.Layout, FieldsDescription.Layout, DbType.Binary);
        /// <summary>
        /// The name given to this field is the string in FieldsName.LayoutVerso, which is
        /// "LeyoutVerso" and differs from the property name, so the two must not be assumed equal.
        /// </summary>
        private TableAdapterField m_LayoutVerso = new TableAdapterField(FieldsName.LayoutVerso, FieldsDescription.LayoutVerso, DbType.Binary);
        private TableAdapterField m_UseQuery = new TableAdapterField(FieldsName.UseQuery, FieldsDescription.UseQuery, DbType.Boolean);
        private TableAdapterField m_Query = new TableAdapterField(FieldsName.Query, FieldsDescription.Query, Size: 4000);

        public ContractBankLayout() : base(Definition.TableName) { }

        public ContractBankLayout(ContractBankLayout pContractBankLayout) : this()
        {
            CopyBy(pContractBankLayout);
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankLayout");
        }
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Layout = "Layout";
            public static readonly string LayoutVerso = "LeyoutVerso";
            public static readonly string UseQuery = "UseQuery";
            public static readonly string Query = "Query";
        }

        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string Layout = "Layout";
            public static readonly string LayoutVerso = "LeyoutVerso";
            public static readonly string UseQuery = "UseQuery";
            public static readonly string Query = "Query";
        }

        public int ID
        {
            get => m_ID.GetInt32();
            set => m_ID.Value = value;
        }

        public MemoryStream Layout
        {
            // Each read wraps the stored bytes in a new MemoryStream, so writing into the returned
            // stream changes nothing stored until it is assigned back. A null value yields an
            // empty stream, and a non-null value must be a byte array or the cast throws.
            get => m_Layout.Value != null ? new MemoryStream((Byte[])m_Layout.Value) : new MemoryStream();
            // MemoryStream.ToArray copies the whole stream regardless of Position, so a freshly
            // written stream need not be rewound. A null value throws here before the field
            // changes.
            set => m_Layout.Value = value.ToArray();
        }

        public MemoryStream LayoutVerso
        {
            get => m_LayoutVerso.Value != null ? new MemoryStream((Byte[])m_LayoutVerso.Value) : new MemoryStream();
            set => m_LayoutVerso.Value = value.ToArray();
        }

        public bool UseQuery
        {
            get => m_UseQuery.GetBoolean();
            set => m_UseQuery.Value = value;
        }

        public string Query
        {
            get => m_Query.GetString();
            set => m_Query.Value = value;
        }

        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        public List<ContractBankLayout> GetAll()
        {
            return FillCollection<ContractBankLayout>(GetData().Rows);
        }
    }
}
