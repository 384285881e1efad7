/*
 * Maps the type-"3" segment-"P" detail line, 240 columns wide, onto fields that FileHelpers writes
 * in declaration order. It carries a title's identifiers, due and issue dates, amount, and
 * interest, discount and rebate terms. Money fields are decimals converted by
 * TwoDecimalsConverter, and due and issue dates are DateTime with a ddMMyyyy converter. The
 * interest and discount dates, however, are plain strings. Bank "084", type "3" and segment "P"
 * are preset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240SegmentoP
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        /// Columns 9–13, zero-filled: 7 is written as "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        /// <summary>
        /// Column 14. The Q and R lines share type "3", so this letter is what tells them apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "P";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 16–17. Unlike its neighbours this uses FieldAlign's default space fill, so "1"
        /// becomes " 1". The Q and R layouts zero-fill the same field to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right)]
        public string CodigoRemessa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DvAgenciaConta;

        /// <summary>
        /// Eleven zero-filled digits in columns 38–48. The check digit has its own column 49 and is
        /// not computed here.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvNossoNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CadastroTituloNoBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 63–77, zero-filled.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Columns 78–85 in ddMMyyyy. As a DateTime this field always prints a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 86–100. The text comes from TwoDecimalsConverter, not from default decimal
        /// formatting.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoJuros;

        /// <summary>
        /// Columns 119–126. As a space-filled string, an empty value prints eight spaces. The
        /// caller must supply an already formatted 8-character date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataDeJuros;

        /// <summary>
        /// Columns 127–141, produced by the same converter as ValorDoTitulo.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMoraDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto;

        /// <summary>
        /// Columns 143–150. This is a string like DataDeJuros, so an empty value gives spaces, not
        /// a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataDesconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Columns 181–195. The 15 blank columns 166–180 in Brancos6 sit before it.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 196–210, left-aligned and space-padded. IdentificacaoDoTitulo in 211–220, by
        /// contrast, is zero-filled.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleParticipante;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoTituloNaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoNegativacao;

        /// <summary>
        /// Columns 222–223, zero-filled: 5 becomes "05".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaNegativacao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Columns 228–229. Brancos8 then pads to column 240.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
