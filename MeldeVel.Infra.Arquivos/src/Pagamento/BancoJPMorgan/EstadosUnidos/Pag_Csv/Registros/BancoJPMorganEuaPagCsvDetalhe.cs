/*
 * Maps one payment row of the comma-delimited file for FileHelpers, one public field per column in
 * declaration order. Inserting, removing or moving a field therefore shifts every later column,
 * for both RemessaBancoJPMorganEuaPagCsv, which writes these rows, and
 * RetornoBancoJPMorganEuaPagCsv, which reads them. Most columns are plain strings, ValorTransacao
 * is a decimal, and DataTransacao is written and parsed as eight digits in year, month, day order.
 * Columns the remessa does not fill stay null and go out empty, and the last three fields carry
 * defaults set on every new instance.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv.Registros
{
    [DelimitedRecord(",")]
    public class BancoJPMorganEuaPagCsvDetalhe
    {
        /// <summary>
        /// The remessa fills this with a fixed transfer method constant, and the reader never looks
        /// at it.
        /// </summary>
        public string Metodo;
        public string CodigoSwiftBanco;
        public string NumeroConta;
        public string Moeda;
        public decimal ValorTransacao;
        public string ValorEquivalente;
        public string Clearing;
        public string ResidenciaBeneficiario;
        public string TipoTaxa;
        /// <summary>
        /// Brancos through Brancos8 are never filled by the remessa or read back; they only hold
        /// the later fields in their column positions.
        /// </summary>
        public string Brancos;
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;
        public string CodigoBancoEConta;
        public string ContaBeneficiario;
        public string NomeBeneficiario;
        public string EnderecoBeneficiario;
        public string ComplementoEndereco;
        public string CidadeUfCodigoPostal;
        public string Brancos2;
        public string IsoAlpha2PaisBeneficiario;
        public string IdSuplementar;
        public string CodigoIdentificador;
        public string CodigoSwiftBancoBeneficiario;
        public string NomeBancoBeneficiario;
        public string EnderecoBancoBeneficiario;
        public string ComplementoEnderecoBancoBeneficiario;
        public string CidadeUfCepBancoBeneficiario;
        public string IsoAlpha2PaisBancoBeneficiario;
        public string TipoIdSuplementarBancoBeneficiario;
        public string ValorIdSuplementarBancoBeneficiario;
        public string Brancos3;
        public string IdentificadorDeValor;
        public string CodigoSwiftBancoIntermediario;
        public string NomeBancoIntermediario;
        public string EnderecoBancoIntermediario;
        public string ComplementoEnderecoBancoIntermediario;
        public string CidadeUfCepBancoIntermediario;
        public string IsoAlpha2PaisBancoIntermediario;
        public string TipoIdSuplementarBancoIntermediario;
        public string ValorIdSuplementarBancoIntermediario;
        public string Brancos4;
        public string ContaPartido;
        public string NomePartido;
        public string EnderecoPartido;
        public string ComplementoEnderecoPartido;
        public string CidadeUfCepPartido;
        public string IsoAlpha2PaisPartido;
        public string Brancos5;
        public string Referencias;
        public string ReferenciasInternas;
        public string EmNomeDe;
        public string Detalhes1;
        public string Detalhes2;
        public string Detalhes3;
        public string Detalhes4;
        public string Brancos6;
        public string CodigoDeRelatorioRegulatorio;
        /// <summary>
        /// The remessa sets this to US, while IsoAlpha2PaisBeneficiario above is left empty.
        /// </summary>
        public string IsoAlpha2Pais;
        public string Instrucao1;
        public string Instrucao2;
        public string Instrucao3;
        public string CodigoInstrucao1;
        public string TextoInstrucao1;
        public string CodigoInstrucao2;
        public string TextoInstrucao2;
        public string CodigoInstrucao3;
        public string TextoInstrucao3;
        public string CodigoRemetente1;
        public string RemetentoLinha1;
        public string CodigoRemetente2;
        public string RemetentoLinha2;
        public string CodigoRemetente3;
        public string RemetentoLinha3;
        public string CodigoRemetente4;
        public string RemetentoLinha4;
        public string CodigoRemetente5;
        public string RemetentoLinha5;
        public string CodigoRemetente6;
        public string RemetentoLinha6;
        public string Prioridade;
        public string Brancos7;
        public string Brancos8;
        public string DetalhesAdicional;
        public string Notas;
        public string emailBeneficiario;
        public string IndicadorFolhaPagamento;
        public string IndicadorConfidencial;
        public string NomeGrupo;
        /// <summary>
        /// Every instance starts with the detail marker P, whether it is built for writing or
        /// created while reading.
        /// </summary>
        public string TipoRegistro = TipoIdentificacaoLinhaJPMorganEua.LinhaDetalhe;
        /// <summary>
        /// These fixed N and BEN defaults are never overridden by the remessa.
        /// </summary>
        public string TransferenciaEntreBancos = "N";
        public string Cargas = "BEN";
    }
}
