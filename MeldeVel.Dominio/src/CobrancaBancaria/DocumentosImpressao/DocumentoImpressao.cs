/*
 * Mutable record for one document installment, holding partner, totals, balances and the boleto,
 * DANFE and XML status fields. Several values are stored as raw ints or strings and re-exposed
 * through enum-typed properties whose setters write back to that same storage, so both views stay
 * in step. Display names come from those enums and are recomputed on every read. Computed flags
 * such as NaoGeraBoleto, BoletoImpresso and NfeImpresso combine stored counters, balances and
 * status to decide whether a boleto may be generated or counts as printed.
 */
using System;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao
{
    public class DocumentoImpressao
    {
        /// <summary>
        /// Backing field for Parcelas that keeps whatever was assigned, including zero or
        /// negatives; only the getter normalises it.
        /// </summary>
        private int _parcelas;
        public int DocumentoId { get; set; }
        public int DocumentoTipo { get; set; }

        public int SequenciaId { get; set; }
        /// <summary>
        /// Recomputed from DocumentoTipo on each read, so it follows any later change to the type.
        /// </summary>
        public string DocumentoTipoNome => DocumentoTipoEnum.ObterNome();

        public ObjetoDeDocumentoEnum DocumentoTipoEnum
        {
            // A plain cast with no range check, so an int with no matching member gives an
            // undefined enum value rather than an exception.
            get => (ObjetoDeDocumentoEnum) DocumentoTipo;
            set => DocumentoTipo = (int) value;
        }

        public int Numero { get; set; }
        public int NumeroSerial { get; set; }
        public string NumeroRefCliente { get; set; }
        public string Serie { get; set; }
        public DateTime DataDoDocumento { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public string ParceiroFantasia { get; set; }
        public string ParceiroEstado { get; set; }
        public int ModeloId { get; set; }
        public string ModeloCodigo { get; set; }
        public decimal TotalDaParcela { get; set; }
        public decimal TotalDocumento { get; set; }

        public int Parcelas
        {
            // Never reports fewer than one installment: a stored 0 or -3 reads as 1, while 4 reads
            // as 4.
            get => _parcelas <= 0 ? 1 : _parcelas;
            set => _parcelas = value;
        }

        public string FormaDePagamento { get; set; }
        public string Projeto { get; set; }
        public int ParcelaId { get; set; }
        public string Status { get; set; }

        public StatusDoDocumentoEnum DocStatusEnum
        {
            // Status is the only storage, and TipoDeObjetosDoSapExtencao converts it both ways, so
            // setting DocStatusEnum overwrites Status, which NaoGeraBoleto reads.
            get => TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(Status);
            set => Status = TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(value);
        }


        public int FilialCodigo { get; set; }
        public string Filial { get; set; }

        public int StatusBoleto { get; set; }
        public string StatusBoletoNome => EnumExtention.GetDescription(StatusBoletoEnum);
        public StatusDoServicoEnum StatusBoletoEnum
        {
            // Same cast-and-store pattern as the DANFE and XML status pairs below; the Nome
            // property re-reads the description each time.
            get => (StatusDoServicoEnum)StatusBoleto;
            set => StatusBoleto = (int)value;
        }

        public int StatusDanfe { get; set; }
        public string StatusDanfeNome => EnumExtention.GetDescription(StatusDanfeEnum);
        public StatusDoServicoEnum StatusDanfeEnum
        {
            get => (StatusDoServicoEnum)StatusDanfe;
            set => StatusDanfe = (int)value;
        }

        public int StatusXml { get; set; }
        public string StatusXmlNome => EnumExtention.GetDescription(StatusXmlEnum);
        public StatusDoServicoEnum StatusXmlEnum
        {
            get => (StatusDoServicoEnum)StatusXml;
            set => StatusXml = (int)value;
        }

        public bool BoletoSalvo { get; set; }
        public int NrTentativaGerarBoleto { get; set; }
        public bool GeracaoAutomaticaBoleto { get; set; }
        public int NrImpressaoNfeNfse { get; set; }
        /// <summary>
        /// True once the NF-e/NFS-e print counter is positive; zero or negative counts as not
        /// printed.
        /// </summary>
        public bool NfeImpresso => NrImpressaoNfeNfse > 0d;

        public int? QuantidadeDeBoleto { get; set; }
        public int QuantidadeBoletoEnviado { get; set; }
        public int QuantidadeEmailEnviado { get; set; }
        public int QuantidadeDeBoletoImpresso { get; set; }
        public bool Selecionado { get; set; }
        public bool Agrupado { get; set; }

        /// <summary>
        /// Any single condition blocks generation. For example, a total of 100, status Aberto,
        /// QuantidadeGerarBoleto 1, SaldoDaParcela 50 and no payment block gives false; changing
        /// SaldoDaParcela to 0, or QuantidadeGerarBoleto to 0 or -1, gives true. Only an exactly
        /// zero balance blocks, so a negative SaldoDaParcela does not.
        /// </summary>
        public bool NaoGeraBoleto =>
            ((TotalDocumento == decimal.Zero)
             || DocStatusEnum != StatusDoDocumentoEnum.Aberto
             || QuantidadeGerarBoleto <= decimal.Zero
             || SaldoDaParcela == decimal.Zero)
            || BloqueioDePagamento;

        /// <summary>
        /// Derived only from the print counter, independent of BoletoSalvo or DataGeracaoBoleto.
        /// </summary>
        public bool BoletoImpresso => QuantidadeDeBoletoImpresso > 0d;

        public DateTime DataGeracaoBoleto { get; set; }
        public bool BoletoGeradoPeloServico { get; set; }
        public decimal ValorTotalFc { get; set; }
        public int CondicaoDePagamentoCodigo { get; set; }
        public string Observacao { get; set; }
        public string MoedaCodigo { get; set; }
        public string EstadoUf { get; set; }
        /// <summary>
        /// Read by NaoGeraBoleto, where zero or negative prevents boleto generation.
        /// </summary>
        public int QuantidadeGerarBoleto { get; set; }
        public string FormaDePagamentoDaParcela { get; set; }
        public bool GerarBoleto { get; set; }
        public string NumeroNfse { get; set; }
        public decimal SaldoDaParcela { get; set; }
        public decimal SaldoDocumento { get; set; }
        public decimal ImpostoRetidoNoPagamento { get; set; }
        public DateTime? DataDeEnvio { get; set; }
        public int TipoDeTransporte { get; set; }
        public string Ref1Lancamento { get; set; }
        public string NumeroDaRota { get; set; }
        public string TipoDeItemServicoId { get; set; }
        public int CodigoVendedor { get; set; }
        public int ContratoId { get; set; }
        public string Contrato { get; set; }
        public string CodMunicipioEnderecoCobranca { get; set; }
        public string CodEstadoEnderecoCobranca { get; set; }
        public string CodigoDoMeioDePagamento { get; set; }

        public MeiosDaFormaDePagamento MeioDePagamento
        {
            get
            {
                // String matching is exact and case-sensitive: "B", "C" and "T" map to their
                // means, while null, lowercase or any other code falls to Nenhum.
                switch (CodigoDoMeioDePagamento)
                {
                    case "B":
                        return MeiosDaFormaDePagamento.Boleto;
                    case "C":
                        return MeiosDaFormaDePagamento.Cheque;
                    case "T":
                        return MeiosDaFormaDePagamento.Transferencia;
                    default:
                        return MeiosDaFormaDePagamento.Nenhum;
                }
            }
            set
            {
                switch (value)
                {
                    case MeiosDaFormaDePagamento.Boleto:
                        CodigoDoMeioDePagamento = "B";
                        break;
                    case MeiosDaFormaDePagamento.Cheque:
                        CodigoDoMeioDePagamento = "C";
                        break;
                    case MeiosDaFormaDePagamento.Transferencia:
                        CodigoDoMeioDePagamento = "T";
                        break;
                    // Nenhum and any unlisted value store an empty string, which reads back as
                    // Nenhum, so a round trip through the setter is stable.
                    default:
                        CodigoDoMeioDePagamento = string.Empty;
                        break;
                }
            }
        }

        public string BeneficiarioFinalCodigo { get; set; }
        public string BeneficiarioFinalNome { get; set; }
        /// <summary>
        /// These display names have internal setters, so only code inside this assembly can fill
        /// them.
        /// </summary>
        public string ProjetoNome { get; internal set; }
        public string Modelo { get; internal set; }
        public string EstadoEnderecoCobranca { get; internal set; }
        public string MunicipioEnderecoCobranca { get; internal set; }
        public string TipoDeTransporteNome { get; internal set; }
        public string InscricaoParceiro { get; set; }
        public string ParceiroCpf { get; set; }
        public string ParceiroCnpj { get; set; }
        /// <summary>
        /// When true it makes NaoGeraBoleto true regardless of totals, status or balances.
        /// </summary>
        public bool BloqueioDePagamento { get; set; }
        public string ObservacaoAbertura { get; set; }
        public string ObservacaoEncerramento { get; set; }
        public string GrupoDoParceiro { get; set; }
        public bool PdfModelo2122Gerado { get; set; }
        public decimal TotalImpostoRetidoNoPagamento { get; set; }
        public string InformacaoCobranca { get; set; }
        public decimal TaxaMoeda { get; set; }
        public string NumeroDaFatura { get; set; }
        public string ContaControle { get; set; }
        public int TipoLancamento { get; set; }
    }
}
