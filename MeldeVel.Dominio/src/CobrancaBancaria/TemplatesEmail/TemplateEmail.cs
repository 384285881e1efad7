/*
 * Holds a billing message template: its content, send schedule, attachment options, linked
 * companies and the boleto statuses it applies to.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public class TemplateEmail
    {
        /// <summary>
        /// The lists start empty so that the validator's grouping and Exists checks work on a new
        /// template without null lists.
        /// </summary>
        public TemplateEmail()
        {
            TemplateEmailVinculoEmpresas = new List<TemplateEmailVinculoEmpresa>();
            StatusBoletos = new List<TemplateEmailStatusBoleto>();
        }

        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public DateTime DataCadastro { get; set; }
        public bool DiasParaEnvioAutomatico { get; set; }
        public int NumeroDiasParaEnvio { get; set; }
        public string EmailMensagemCustomizada { get; set; }
        public string EmailAssuntoCustomizado { get; set; }
        public bool EmailNaoEnviarDocumentoEmAnexo { get; set; }

        public List<TemplateEmailVinculoEmpresa> TemplateEmailVinculoEmpresas { get; set; }
        public List<TemplateEmailStatusBoleto> StatusBoletos { get; set; }
        public bool Inativo { get; set; }
        public bool FoiSelecionadoBoletos { get; set; }
        public bool EnviarEmAnexoDanfeXml { get; set; }
        public bool EnviarEmAnexoXml { get; set; }
        public bool EnvioRecorrente { get; set; }
        public int DiasItervaloEnvioRecorrente { get; set; }
        public int TipoId { get; set; }
        /// <summary>
        /// Typed view over TipoId; getting casts the stored int and setting writes it back, so both
        /// always agree, and TipoDescricao reads from this view.
        /// </summary>
        public TemplateEmailTipoEnum TipoEnum
        {
            get => (TemplateEmailTipoEnum)TipoId;
            set => TipoId = (int)value;
        }
        public string TipoDescricao => TipoEnum.GetDescription();
        public int TipoDeEnvio { get; set; }
        /// <summary>
        /// Same pattern over TipoDeEnvio; an int with no matching enum member still casts without
        /// error.
        /// </summary>
        public TemplateTipoEnvioEnum TipoDeEnvioEnum
        {
            get => (TemplateTipoEnvioEnum)TipoDeEnvio;
            set => TipoDeEnvio = (int)value;
        }
        public string TipoDeEnvioDescricao => TipoDeEnvioEnum.GetDescription();
        public string EmailQueryCustomizada { get; set; }
    }
}
