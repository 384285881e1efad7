/*
 * Describes the batch header record of the same 240-column return layout as a FileHelpers
 * ExactLength record whose declared widths also sum to 240. The reader's selector picks this type
 * for any bank 003 line with 1 in column 8. PreencheListaDeRegistro then uses each instance's
 * LoteDeServico to gather that batch's detail segments. As in the file header, field order fixes
 * column positions, and the alignment attributes decide zero or blank padding.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAmazoniaCob240HeaderLote
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        /// <summary>
        /// Batch number in columns 4–7. Segment T records are matched to this batch by exact string
        /// equality on this value, so the padding must agree.
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        /// <summary>
        /// Column 8 is the value the selector tests for 1. The initializer only matters for
        /// instances built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;
        /// <summary>
        /// Fifteen digits here against fourteen in the file header, so from this field on the
        /// columns sit one position further along than in that record.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;
        /// <summary>
        /// Parsed into a DateTime using ddMMyyyy, while DataCredito next to it is kept as raw text.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;
        /// <summary>
        /// Thirty-three filler characters bring the record to exactly 240 columns.
        /// </summary>
        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
