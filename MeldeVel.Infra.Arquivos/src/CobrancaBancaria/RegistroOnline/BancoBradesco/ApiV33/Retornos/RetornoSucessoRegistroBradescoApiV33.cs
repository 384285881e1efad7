/*
 * Holds the flat success payload of a registration call, with one property per response field. The
 * beneficiary, payer and SacadorAvalista groups are told apart by name suffix rather than by
 * nested objects as in the query response. Ints and longs default to 0 when a field is absent, and
 * strings default to null.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33.Retornos
{
    public class RetornoSucessoRegistroBradescoApiV33
    {
        public string codigoRetorno { get; set; }
        public string mensagemRetorno { get; set; }
        public int idProduto { get; set; }
        /// <summary>
        /// negociacao and nuTituloGerado are longs, so values beyond the int limit of 2,147,483,647
        /// still fit.
        /// </summary>
        public long negociacao { get; set; }
        public long nuTituloGerado { get; set; }
        public string nomeBeneficiario { get; set; }
        public string logradouroBeneficiario { get; set; }
        public string nuLogradouroBeneficiario { get; set; }
        public string complementoLogradouroBeneficiario { get; set; }
        public string bairroBeneficiario { get; set; }
        /// <summary>
        /// The beneficiary CEP is split into two ints, while the payer keeps cepComplementoPagador
        /// as a string; as ints, these fields lose any leading zeros.
        /// </summary>
        public int cepBeneficiario { get; set; }
        public int cepComplementoBeneficiario { get; set; }
        public string municipioBeneficiario { get; set; }
        public string ufBeneficiario { get; set; }
        public string nomePagador { get; set; }
        /// <summary>
        /// As a long, a CPF or CNPJ with leading zeros loses them, so display needs padding back to
        /// the full width.
        /// </summary>
        public long cpfcnpjPagador { get; set; }
        public string enderecoPagador { get; set; }
        public string bairroPagador { get; set; }
        public string municipioPagador { get; set; }
        public string ufPagador { get; set; }
        public int cepPagador { get; set; }
        public string cepComplementoPagador { get; set; }
        public string endEletronicoPagador { get; set; }
        public string nomeSacadorAvalista { get; set; }
        /// <summary>
        /// Like cpfcnpjPagador this is a long, so a fourteen digit value here fits on
        /// deserialization.
        /// </summary>
        public long cnpjCpfSacadorAvalista { get; set; }
        public string enderecoSacadorAvalista { get; set; }
        public string municipioSacadorAvalista { get; set; }
        public string ufSacadorAvalista { get; set; }
        public int cepSacadorAvalista { get; set; }
        public int cepComplementoSacadorAvalista { get; set; }
        /// <summary>
        /// Dates such as dtRegistro, dtEmissao and dtVencimento are strings, left in whatever
        /// format the service sends.
        /// </summary>
        public string seuNumeroTitulo { get; set; }
        public string dtRegistro { get; set; }
        public string especieDocumentoTitulo { get; set; }
        public string descEspecie { get; set; }
        public int vlIOF { get; set; }
        public string dtEmissao { get; set; }
        public string codigoMoedaTitulo { get; set; }
        public int quantidadeMoeda { get; set; }
        public int quantidadeCasas { get; set; }
        public string dtVencimento { get; set; }
        public string descricacaoMoeda { get; set; }
        /// <summary>
        /// Amounts such as vlTitulo, vlMulta and vlDesconto1Bonificacao are ints; decimal-place
        /// counts travel in separate fields such as quantidadeCasas and qtdeCasasDecimaisMulta.
        /// </summary>
        public int vlTitulo { get; set; }
        public int vlAbatimento { get; set; }
        public string dtInstrucaoProtestoNegativao { get; set; }
        public int diasInstrucaoProtestoNegativao { get; set; }
        public string dataEnvioCartorio { get; set; }
        public string numeroCartorio { get; set; }
        public string numeroProtocoloCartorio { get; set; }
        public string dataPedidoSustacao { get; set; }
        public string dataSustacao { get; set; }
        public string dtMulta { get; set; }
        public int vlMulta { get; set; }
        public int qtdeCasasDecimaisMulta { get; set; }
        public int cdValorMulta { get; set; }
        public string descCdMulta { get; set; }
        public string dtJuros { get; set; }
        public int vlJurosAoDia { get; set; }
        /// <summary>
        /// The three discount slots repeat date, value, decimal count, code and description; the
        /// first slot's names carry a Bonificacao suffix that the others lack.
        /// </summary>
        public string dtDesconto1Bonificacao { get; set; }
        public int vlDesconto1Bonificacao { get; set; }
        public int qtdeCasasDecimaisDesconto1Bonificacao { get; set; }
        public int cdValorDesconto1Bonificacao { get; set; }
        public string descCdDesconto1Bonificacao { get; set; }
        public string dtDesconto2 { get; set; }
        public int vlDesconto2 { get; set; }
        public int qtdeCasasDecimaisDesconto2 { get; set; }
        public int cdValorDesconto2 { get; set; }
        public string descCdDesconto2 { get; set; }
        public string dtDesconto3 { get; set; }
        public int vlDesconto3 { get; set; }
        public int qtdeCasasDecimaisDesconto3 { get; set; }
        public int cdValorDesconto3 { get; set; }
        public string descCdDesconto3 { get; set; }
        public int diasDispensaMulta { get; set; }
        public int diasDispensaJuros { get; set; }
        /// <summary>
        /// cdBarras and linhaDigitavel are strings, so they keep their leading zeros.
        /// </summary>
        public string cdBarras { get; set; }
        public string linhaDigitavel { get; set; }
        public int valorDespesas { get; set; }
        public string tipoEndosso { get; set; }
        public int codigoOrigemProtesto { get; set; }
        public string codigoOrigemTitulo { get; set; }
        public int tpVencimento { get; set; }
        public int indInstrucaoProtesto { get; set; }
        public int indicadorDecurso { get; set; }
        public int quantidadeDiasDecurso { get; set; }
        public int cdValorJuros { get; set; }
        public int tpDesconto1 { get; set; }
        public int tpDesconto2 { get; set; }
        public int tpDesconto3 { get; set; }
        public string nuControleParticipante { get; set; }
        public int diasJuros { get; set; }
        public int cdJuros { get; set; }
        public int vlJuros { get; set; }

        /// <summary>
        /// Unlike cpfcnpjPagador and cnpjCpfSacadorAvalista, the beneficiary document is a string,
        /// so its digits keep their leading zeros.
        /// </summary>
        public string cpfcnpjBeneficirio { get; set; }

        // Atributos de sucesso na "Pré-Emissão"
        public int vlTituloEmitidoBoleto { get; set; }
        public string dtVencimentoBoleto { get; set; }
        public string dtLimitePagamentoBoleto { get; set; }

    }
}
