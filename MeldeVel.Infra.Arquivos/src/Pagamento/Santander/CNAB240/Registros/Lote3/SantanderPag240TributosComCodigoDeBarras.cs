/*
 * Defines three fixed-width 240-character record layouts for a Santander CNAB 240 lot carrying
 * barcode tributes. They are a lot header, a detail segment O holding the barcode and payment
 * values, and a segment W holding complementary tribute information. FileHelpers maps each public
 * field, in declaration order, to consecutive columns of its declared width, so inserting,
 * removing or resizing any field shifts every later column. Literal constants such as bank code,
 * record type and segment letter come from field initializers. Each layout ends with a
 * ten-character occurrence area at positions 231-240.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote3 {
    /// <summary>
    ///     9.10 - Header do Lote – Tributos (DAR, GRU) e Valores de Governo – Código de Barras – Convenio 6 e 7
    ///     Banco x Cliente
    /// </summary>
    [FixedLengthRecord]
    public class SantanderPag240HeaderDoLoteV10 {
        #region Campos

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1"; // Pos: 8

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C"; //Pos:9

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico; // Pos: 10-11

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento; // Pos: 12-13

        /// <summary>
        /// Layout version "010" here; otherwise the columns of this header line up field for field
        /// with the version "030" header in Lote2.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "010"; // Pos: 14-16

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Defaults to 2, where the Lote2 header starts at zero; written as one character at
        /// position 18.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa = 2; // Pos: 18-18

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa; // Pos: 19-32

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenioNoBanco; //Pos: 33-52

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgênciaMantenedoraDaConta; //Pos: 53-57

        /// <summary>
        /// Position 58; one character between the branch at 53-57 and the account at 59-70.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoVerificadoDaAgencia; //Pos: 58-58

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente; //Pos: 59-70

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta; //Pos: 71-71

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaAgenciaConta; //Pos: 72-72

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; //Pos: 73-102

        /// <summary>
        /// Positions 103-142 of filler, followed by the address block at 143-212 and the postal
        /// code at 213-220.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep; //Pos: 213-220

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf; //Pos: 221-222

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion
    }

    /// <summary>
    ///     9.15 - Detalhe Tributos (DAR, GRU) Código de Barras – Segmento “O” – Convenio 6 e 7
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class SantanderPag240SegmentoO {
        #region Campos

        /// <summary>
        /// Of the classes here, only this one uses AllowMoreChars, so when reading, a line longer
        /// than the 240 columns defined below is accepted instead of rejected.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        /// <summary>
        /// Record type 3 marks a detail line, and the segment letter at position 14 distinguishes
        /// this layout from the W and N detail layouts.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; // Pos: 8-8

        /// <summary>
        /// Five digits, zero-padded, so the third record of the lot is written as 00003.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroDoLote; // Pos: 9-13

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O"; // Pos: 14-14

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; // Pos: 15-15

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento; // Pos: 16-17

        /// <summary>
        /// Positions 18-61; the 44-character barcode, zero-padded on the left if shorter.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        /// <summary>
        /// Positions 62-91; alignment Left with no fill character given pads with spaces on the
        /// right.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeConcessionariaOuOrgaoPublico;

        /// <summary>
        /// Positions 92-99, written and read as day, month and four-digit year with no separators;
        /// the payment date follows at 100-107 in the same format.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Positions 108-122; the text produced by TwoDecimalsConverter is zero-padded on the left
        /// to fill 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Positions 123-142, followed by the bank's document number at 143-162.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoCliente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoBanco;

        /// <summary>
        /// Positions 163-230 of padding, ending just before the occurrence field.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left)]
        public string Filler;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;

        #endregion
    }

    /// <summary>
    ///     9.23 - Seguimento W – Informações do Tributo – Correção Monetária UF e DARF SIMPLES
    /// </summary>
    [FixedLengthRecord]
    public class SantanderPag240SegmentoW1 {
        #region Campos
        /// <summary>
        /// The first 14 columns follow the same bank, lot, record type, sequence and segment
        /// pattern as segment O.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; // Pos: 8-8

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote; // Pos: 9-13

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W"; // Pos: 14-14

        /// <summary>
        /// Positions 15-16, defaulting to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorDoTributo = "01";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialRegistroComplementar; // 17

        /// <summary>
        /// Position 18, ahead of the two 80-character blocks at 19-98 and 99-178, which are also
        /// aligned right with zero fill.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificaOUsoDasInformacoesUmEDois; //Pos: 18

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InformacaoComplementarUm; //Pos: 19-98 

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InformacaoComplementarDois; //Pos: 99-178

        /// <summary>
        /// Positions 179-184, then the contributor identification type at 185-186 and its
        /// 14-character number at 187-200.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Positions 201-216, followed by LacreDoConectividadeSocial at 217-225 and its
        /// two-character companion at 226-227.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LacreDoConectividadeSocial;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDoLacreDoConectividadeSocial;

        /// <summary>
        /// Position 228, plus Brancos2 at 229-230, are blank filler that, together with the
        /// occurrence field, completes the 240 columns.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;


        #endregion
    }
}
