/*
 * Stores named HTML layouts whose front (Frente) and back (Verso) bodies sit in binary columns and
 * are handed out as MemoryStreams. After the table is created, the OnAfterCreate handler reads
 * every entry of the LayoutHtmlCustom resource set for the current UI culture, turns each entry
 * into a row, and passes the list to SaveLines. The ReciboPersonalizado entry does not become a
 * row of its own; it is used as the front for keys that name both a back and that receipt. Lookups
 * by id go through the base GetByKey, and lookups by name go through DbMeldeVel.GetAll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obberel.DI;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks.LayoutCustom
{
    public class ContractBankLayoutCustom : TableAdapter
    {
        public int Id { get => m_ID.GetInt32(); set => m_ID.Value = value; }
        public string LayoutName { get => m_LayoutName.GetString(); set => m_LayoutName.Value = value; }
        
        public MemoryStream HtmlFrente
        {
            // Each get wraps the stored byte array in a new stream, or returns an empty stream
            // when the value is null, so callers always get a non-null stream.
            get => m_HtmlFrente.Value != null ? new MemoryStream((byte[])m_HtmlFrente.Value) : new MemoryStream();
            // The setter stores value.ToArray(), so a null value throws NullReferenceException.
            set => m_HtmlFrente.Value = value.ToArray();
        }
        
        public MemoryStream HtmlVerso
        {
            get => m_HtmlVerso.Value != null ? new MemoryStream((byte[])m_HtmlVerso.Value) : new MemoryStream();
            set => m_HtmlVerso.Value = value.ToArray();
        }
        
        /// <summary>
        /// The Id column is Int32 with width 11 and both flags true.
        /// </summary>
        private readonly TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);
        private TableAdapterField m_LayoutName = new TableAdapterField(FieldsName.LayoutName, FieldsDescription.LayoutName, 100);
        private TableAdapterField m_HtmlFrente = new TableAdapterField(FieldsName.HtmlFrente, FieldsDescription.HtmlFrente, DbType.Binary);
        private TableAdapterField m_HtmlVerso = new TableAdapterField(FieldsName.HtmlVerso, FieldsDescription.HtmlVerso, DbType.Binary);

        /// <summary>
        /// Subscribing in the constructor makes the resource seeding run after Create on this
        /// adapter.
        /// </summary>
        public ContractBankLayoutCustom() : base(Definition.TableName, false) => OnAfterCreate += ContractBankLayoutCustom_OnAfterCreate;

        private void ContractBankLayoutCustom_OnAfterCreate(object sender, TableAdapterEventArgs e)
        {
            var resourceHtml = GetContractBankLayoutCustomResource();
            SaveLines(resourceHtml);
        }

        /// <summary>
        /// Builds a new stream on each call just to test its length; the result is true when the
        /// stored bytes are non-empty.
        /// </summary>
        public bool LayoutFrente() => HtmlFrente.Length > 0;
        public bool LayoutVerso() => HtmlVerso.Length > 0;
        
        public List<ContractBankLayoutCustom> GetContractBankLayoutCustomResource()
        {
            // Gets the shared receipt HTML as UTF-8 bytes; when the entry is missing, the bytes
            // are an empty array.
            var reciboPersonalizado = LayoutHtmlCustom.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true).GetObject("ReciboPersonalizado");
            var arrReciboPersonalizado = Encoding.UTF8.GetBytes(reciboPersonalizado != null ? reciboPersonalizado.ToString() : "");
            
            // The GetResourceSet arguments are createIfNotExists true and tryParents true; the
            // loop covers every entry in the returned set.
            var resources = LayoutHtmlCustom.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            var objContractBankLayoutCustoms = new List<ContractBankLayoutCustom>();
            foreach (DictionaryEntry resource in resources)
            {
                // Skipped here because this entry is only used as the front of other rows.
                if (resource.Key.ToString().Equals("ReciboPersonalizado"))
                    continue;
                
                var objContractBankLayoutCustom = DbMeldeVel.CreateObject<ContractBankLayoutCustom>();
                objContractBankLayoutCustom.LayoutName = resource.Key.ToString();
                
                var arrResource = Encoding.UTF8.GetBytes(resource.Value.ToString());
                
                // Matching is case-sensitive. PadraoVersoPersonalizadoReciboPersonalizado gets the
                // receipt as its front and itself as its back; PadraoVersoPersonalizado gets an
                // empty front and itself as its back; PadraoReciboPersonalizado gets itself as its
                // front and an empty back.
                if (resource.Key.ToString().Contains("Verso") && resource.Key.ToString().Contains("ReciboPersonalizado"))
                {
                    objContractBankLayoutCustom.HtmlFrente = new MemoryStream(arrReciboPersonalizado);
                    objContractBankLayoutCustom.HtmlVerso = new MemoryStream(arrResource);
                }
                else if (resource.Key.ToString().Contains("Verso"))
                {
                    objContractBankLayoutCustom.HtmlFrente = new MemoryStream();
                    objContractBankLayoutCustom.HtmlVerso = new MemoryStream(arrResource);
                }
                else
                {
                    objContractBankLayoutCustom.HtmlFrente = new MemoryStream(arrResource);
                    objContractBankLayoutCustom.HtmlVerso = new MemoryStream();
                }

                objContractBankLayoutCustoms.Add(objContractBankLayoutCustom);
            }

            return objContractBankLayoutCustoms;
        }

        public bool GetByKey(int pId)
        {
            // The Id is set before the lookup, so this instance keeps the new Id even when
            // GetByKey returns false.
            Id = pId;
            return GetByKey();
        }

        public ContractBankLayoutCustom GetByName(string pName)
        {
            // Loads every row and filters in memory; the name match is exact and case-sensitive,
            // and the result is null when no row matches.
            var result = DbMeldeVel.GetAll<ContractBankLayoutCustom>().FirstOrDefault(c => c.LayoutName == pName);
            return result;
        }

        public List<ContractBankLayoutCustom> GetAll() => DbMeldeVel.GetAll<ContractBankLayoutCustom>();

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankLayoutCustom");
        }

        public struct FieldsName
        {
            public static readonly string ID = "Id";
            public static readonly string LayoutName = "LayoutName";
            public static readonly string HtmlFrente = "HtmlFrente";
            public static readonly string HtmlVerso = "HtmlVerso";
        }

        public struct FieldsDescription
        {
            public static readonly string ID = "ID";
            public static readonly string LayoutName = "Nome do Layout";
            public static readonly string HtmlFrente = "Html do Layout da Frente";
            public static readonly string HtmlVerso = "Html do Layout do Verso";
        }
    }
}
