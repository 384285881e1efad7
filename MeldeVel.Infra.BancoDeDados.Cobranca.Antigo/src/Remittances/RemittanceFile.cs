/*
 * Maps a remittance's attached file: a row pointing at an Archive record by ArchiveId, with a mode
 * stored as an integer. The Archive is loaded lazily or after a select, and assigning it copies
 * its ID, name, type and date into this object. Saving the row first adds or updates the Archive
 * in a before-save handler, so a new archive's ID is already in ArchiveId when the row is written.
 * Removing the row removes its Archive first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using FWConvertExtentions = Obberel.Framework.ConvertExtentions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances
{
    public class RemittanceFile : TableAdapter
    {
        public RemittanceFile()
            : base(Definition.TableName, false)
        {
            // One handler serves both add and update because in either case the Archive must be
            // written before this row.
            OnBeforeAdd +=new TableAdapterEventHandler(RemittanceFile_OnBeforeSave);
            OnBeforeUpdate +=new TableAdapterEventHandler(RemittanceFile_OnBeforeSave);
            OnAfterSelect += new TableAdapterEventHandler(RemittanceFile_OnAfterSelect);
            OnBeforeRemove +=new TableAdapterEventHandler(RemittanceFile_OnBeforeRemove);
        }

        public struct Definition
        {
            public static readonly String TableName = DataBaseConstants.PrefixoDeTabela("RemittanceFile");
            public static readonly String TableNameOld = DataBaseConstants.PrefixoDeTabela("RemittanceFileOld");
        }

        #region Fields

        private TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true, true);
        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        private TableAdapterField m_RemittanceId =
            new TableAdapterField(FieldsName.RemittanceId, FieldsDescription.RemittanceId, DbType.Int32);
        public int RemittanceId
        {
            get { return m_RemittanceId.GetInt32(); }
            set { m_RemittanceId.Value = value; }
        }

        private TableAdapterField m_ArchiveId =
            new TableAdapterField(FieldsName.ArchiveId, FieldsDescription.ArchiveId, DbType.Int32);
        public int ArchiveId
        {
            get { return m_ArchiveId.GetInt32(); }
            set { m_ArchiveId.Value = value; }
        }

        private TableAdapterField m_ModeId =
            new TableAdapterField(FieldsName.ModeId, FieldsDescription.ModeId, DbType.Int32);
        public int ModeId
        {
            get { return m_ModeId.GetInt32(); }
            set { m_ModeId.Value = FWConvertExtentions.To<int>(value); }
        }

        /// <summary>
        /// Typed view over ModeId: reading casts the stored int to BoeModeEnum, and writing
        /// converts the enum back to int through the ModeId setter.
        /// </summary>
        public BoeModeEnum ModeIdEnum
        {
            get { return (BoeModeEnum)ModeId; }
            set { ModeId = FWConvertExtentions.To<int>(value); }
        }

        public struct FieldsName
        {
            public static readonly String Id = "Id";
            public static readonly String RemittanceId = "RemittanceId";
            public static readonly String ArchiveId = "ArchiveId";
            public static readonly String ModeId = "ModeId";
        }

        public struct FieldsDescription
        {
            public static readonly String Id = "Id";
            public static readonly String RemittanceId = "Remessa";
            public static readonly String ArchiveId = "Id do Arquivo";
            public static readonly String ModeId = "ModalIdade";
        }
        #endregion

        #region Atributes

        private Archive m_Archive = null;
        /// <summary>
        /// With a non-zero ArchiveId and nothing cached, the getter loads the record by key through
        /// the setter, which also fills FileName, FileType and FileDate. With ArchiveId 0 it caches
        /// a new empty Archive without going through the setter, so those three stay unset. The
        /// setter dereferences value, so assigning null throws.
        /// </summary>
        public Archive Archive
        {
            get
            {
                if (ArchiveId != 0 && m_Archive == null)
                    Archive = DbMeldeVel.GetByKey<Archive>(ArchiveId); 
                else if (m_Archive == null)
                    return m_Archive = DbMeldeVel.CreateObject<Archive>();

                return m_Archive;
            }
            set
            {
                ArchiveId = value.ID;
                FileName = value.FileName;
                FileType = value.FileType;
                FileDate = value.FileDate;
                m_Archive = value;
            }
        }

        /// <summary>
        /// Filled only by the Archive setter; these mirror the archive and are not declared as
        /// TableAdapterFields.
        /// </summary>
        public String FileName { get; private set; }

        public DateTime FileDate { get; private set; }

        public string FileType { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reading Archive here may load or create it. An archive in Insert state is added and its
        /// new ID copied to ArchiveId, so the row about to be saved points at it. Update state
        /// updates it, and any other state leaves it alone.
        /// </summary>
        private void RemittanceFile_OnBeforeSave(object Sender, TableAdapterEventArgs e)
        {
            if (LogCollection == null) LogCollection = new List<Log>();
            switch (Archive.StateRecord)
            {
                case Obberel.DI.eState.Insert:

                    Archive.Add();
                    ArchiveId = Archive.ID;
                    break;
                case Obberel.DI.eState.Update:

                    Archive.Update();
                    break;
            }
        }

        /// <summary>
        /// Reloads the archive by the ArchiveId just read, replacing any cached one and refreshing
        /// FileName, FileType and FileDate through the setter.
        /// </summary>
        private void RemittanceFile_OnAfterSelect(object Sender, TableAdapterEventArgs e)
        {
            Archive = DbMeldeVel.GetByKey<Archive>(ArchiveId);
        }

        /// <summary>
        /// Removes the archive before the row itself; reading Archive may load it first if it was
        /// not cached.
        /// </summary>
        private void RemittanceFile_OnBeforeRemove(object Sender, TableAdapterEventArgs e)
        {
            if (LogCollection == null) LogCollection = new List<Log>();

            Archive.Remove();
        }

        #endregion
    }
}
