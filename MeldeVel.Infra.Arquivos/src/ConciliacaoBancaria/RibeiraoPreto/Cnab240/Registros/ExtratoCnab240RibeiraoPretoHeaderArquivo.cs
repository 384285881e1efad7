/*
 * Declares the fixed-width CNAB 240 records parsed by the statement reader's MultiRecordEngine:
 * file header, batch header, segment E detail and file trailer. Each class is marked ExactLength
 * and its widths add up to 240, so a line of any other length fails to parse, and widening one
 * field means shrinking another. The positions line up with the reader's selector. It checks bank,
 * batch and record type in the first eight characters, operation and service at indexes 8-10 of
 * the batch header, and the segment letter at index 13 of the detail. Dates are parsed as
 * ddMMyyyy, amounts go through TwoDecimalsConverter, the trailer counts become ints and every
 * other field stays a string.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.RibeiraoPreto.Cnab240.Registros
{
    /// <summary>
    /// File header. The reader takes Banco and DataGeracao from it, plus NumeroInscricao and
    /// Convenio, which it copies onto each transaction.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240RibeiraoPretoHeaderArquivo
    {
        /// <summary>
        /// Indexes 0-2. The selector requires 741 here on every line.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Indexes 3-6 hold 0000 here, so bank, batch and TipoDeRegistro together form the 74100000
        /// prefix the selector looks for.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// Indexes 18-31, copied to CnpjExtrato of every transaction.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Indexes 32-51, copied to Convenio of every transaction.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Indexes 143-150, parsed by FileHelpers as ddMMyyyy and stored as the file date. Text
        /// that is not a valid date fails the record.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Kept as text, and the reader takes no time of day from the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        /// <summary>
        /// Filler from index 211 that completes the 240 characters.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }

    /// <summary>
    /// Batch header. The selector picks it when index 7 is 1, TipoOperacao is E and TipoServico is
    /// 04.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240RibeiraoPretoHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        /// <summary>
        /// Index 7. The value 1 marks a batch header.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Index 8, which the selector requires to be E.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Indexes 9-10, which the selector requires to be 04.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Indexes 142-149, parsed as ddMMyyyy.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        /// <summary>
        /// Indexes 150-167, 18 characters turned into a decimal by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        /// <summary>
        /// Filler from index 178 to the end of the line.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }

    /// <summary>
    /// Segment E detail. Each one becomes exactly one ExtratoTransacao.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240RibeiraoPretoSegmentoE
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        /// <summary>
        /// Index 7. The value 3 marks a detail line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        /// <summary>
        /// Index 13, where the selector accepts only E.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Mapped to TipoInscricao through To&lt;int&gt;.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        /// <summary>
        /// Indexes 111-112. The value 01 makes the reader split Complemento into origin bank,
        /// agency and account.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        /// <summary>
        /// Indexes 113-132. The 20 characters are exactly the 3+5+12 slices the reader takes.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Indexes 134-141, left as text so a blank or odd value does not fail the line. The reader
        /// converts it itself and falls back to DataLancamento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// Indexes 142-149, parsed as ddMMyyyy by FileHelpers.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// Index 168. D means debit, blank means not informed, and anything else means credit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Indexes 201-239, the last field. The reader splits it into Documento and
        /// ComplementoDocumento.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }

    /// <summary>
    /// File trailer, recognised by the 74199999 prefix formed by Banco, LoteDeServico 9999 and
    /// TipoDeRegistro 9.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240RibeiraoPretoTrailerArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Six digits converted to int by FileHelpers. Non-numeric text fails the record, and
        /// 999999 fits in an int.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;

        /// <summary>
        /// 205 characters of filler after the first 35, completing the 240.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
