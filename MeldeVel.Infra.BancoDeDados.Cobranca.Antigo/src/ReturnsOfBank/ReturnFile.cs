/*
 * Stores each bank return's file bytes in a table of their own, keyed by the same ID as
 * ReturnBank. The File property converts between a MemoryStream and the stored byte array, and
 * every add first checks that the ID is set.
 */
using System;
using System.IO;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnFile : TableAdapter
    {
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string File = "File";
        }

        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, null, System.Data.DbType.Int32, 11, 0, true, false);
        private TableAdapterField m_File = new TableAdapterField(FieldsName.File, null, System.Data.DbType.Binary);

        public ReturnFile() : base(DataBaseConstants.ObterPrefixoDeTabelaCobranca("ReturnFile"), false)
        {
            OnBeforeAdd += ReturnFile_OnBeforeAdd;
        }

        private void ReturnFile_OnBeforeAdd(object Sender, TableAdapterEventArgs e)
        {
            ValidaField();
        }

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        public MemoryStream File
        {
            // Each read wraps the stored bytes in a new stream, or gives an empty stream when
            // nothing is stored.
            get { return m_File.Value != null ? new MemoryStream((byte[])m_File.Value) : new MemoryStream(); }
            set { m_File.Value = value.ToArray(); }
        }

        public bool GetByKey(int pID)
        {
            ID = pID;
            return GetByKey();
        }

        /// <summary>
        /// Runs before every add. It clears LogCollection and throws when ID is 0, since the row
        /// must carry the ID of its return.
        /// </summary>
        public void ValidaField()
        {
            LogCollection = new System.Collections.Generic.List<Log>();
            if (ID == 0)
                throw new Exception("O Campo [Código] da tabela que mantem os arquivos não pode ficar em branco");
        }
    }
}
