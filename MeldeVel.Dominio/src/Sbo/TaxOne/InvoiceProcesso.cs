/*
 * Describes one processing record for an invoice document: lot, company, document identity, fiscal
 * key and flags for manual, cancelled, chargeback and voided states, plus emission and layout
 * settings. Two enum properties, TipoDeDocumentoEnum and StatusEnum, share storage with their int
 * counterparts TipoDocumento and Status.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using System;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public class InvoiceProcesso
    {
        /// <summary>
        /// A long, where DocumentoId and EmpresaId are ints.
        /// </summary>
        public long NumeroLote { get; set; }

        public int EmpresaId { get; set; }

        public int TipoDocumento { get; set; }

        /// <summary>
        /// Reads and writes the same int as TipoDocumento. Setting either one changes both. An int
        /// with no matching enum member still casts without error.
        /// </summary>
        public TipoDeDocumentoDeBoletoEnum TipoDeDocumentoEnum
        {
            get => (TipoDeDocumentoDeBoletoEnum)TipoDocumento;
            set => TipoDocumento = (int)value;
        }

        public int DocumentoId { get; set; }

        public DateTime DataCriacao { get; set; }

        public string ChaveNfe { get; set; }

        public int Status { get; set; }

        /// <summary>
        /// Wraps Status the same way, so Status = 3 reads back as (TaxOneDocumentoStatusEnum)3
        /// whether or not that member is defined.
        /// </summary>
        public TaxOneDocumentoStatusEnum StatusEnum
        {
            get => (TaxOneDocumentoStatusEnum)Status;
            set => Status = (int)value;
        }

        public bool Manual { get; set; }

        public bool Cancelada { get; set; }

        public bool ChargeBack { get; set; }

        public bool Inutilizada { get; set; }

        public string EnderecoEntrega { get; set; }

        public string NumeroProtocolo { get; set; }

        //Model 
        //2=Cupom Fiscal
        //3=Antigo Cupom fiscal eletrônico
        //5=Nfe Manual
        //8=Nota  fiscal Consumidor eletronica
        //8=Nota fiscal consumidor
        //55=Nota Fiscal
        //57=Conhecimento Transporte Eletrônico
        public string ModeloId { get; set; }

        public int VersaoLayoutId { get; set; }

        public string VersaoLayout { get; set; }

        //1= Normal
        //2= contingência
        //3 = regime especial
        //6 = contigência FSDA
        //7 = contingência SVC RS
        //8 = contingência SVC AN
        public int TipoEmissao { get; set; }

        public int EntidadeLocalRetirada { get; set; }

        /// <summary>
        /// 1 = Pagamento centralizado
        /// 2 = Pagamento individual
        /// </summary>
        public int DestinoOperacao { get; set; }

        public string EmailCopia { get; set; }

        public bool GeraTagDecolucaoIpi { get; set; }

        public bool NaoDestacarDescontoRodape { get; set; }

        public DateTime DataEmissao { get; set; }

        public string NumeroSerial { get; set; }

        public decimal ValorTotal { get; set; }

    }
}
