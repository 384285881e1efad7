/*
 * Maps one 240-character file header line to and from public fields through FileHelpers, which
 * reads and writes them in declaration order using each field's width, alignment and pad
 * character. The widths here add up to 240, and ExactLength makes reading reject a line of any
 * other length, so changing one width needs an equal change elsewhere. Defaults fill the bank
 * code, record type 0 and layout version, and the caller supplies every other field.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    /// Nome do Layout: PAG.01 - HEADER DE ARQUIVO
    /// BANCO: 246 - ABC BRASIL   
    /// Origem: Documento de layout Banco_ABC_brasil_pag240_V080_Pag_990_lay_v1.01_08-08-2023.pdf
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240HeaderArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// String lot code padded with zeros on the left, so an empty value is written as 0000.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "080";

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTratamento;

        [FieldFixedLength(19), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "SICREDI";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// The Date converter writes two-digit day, two-digit month and four-digit year as
        /// ddMMyyyy, exactly the eight positions reserved, and reading parses the same pattern.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Passed in as text, so the caller must already format the time; a short value gets
        /// leading zeros to fill six positions.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDaGeracao;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        [FieldFixedLength(69), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
