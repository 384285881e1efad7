/*
 * Defines the type-0 opening line of a CNAB 400 file as a FileHelpers fixed-width record.
 * Declaration order and widths fix the columns, and the widths total 400. The two sequence
 * counters sit at the end of the line.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoBS2Cob400Header
    {
        /// <summary>
        /// The default "0" marks the header in column 1.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int CodigoRemessa;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralRemessa;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoServico;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string IdentificacaoEmpresa;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos1;
        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeCliente;
        /// <summary>
        /// Columns 77-79. This is zero-based offset 76, the same position RetornoBancoBS2Cob400
        /// reads a bank code from.
        /// </summary>
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoBanco;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NomeBanco;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Left alignment with '0' appends zeros after a short value instead of before it.
        /// </summary>
        [FieldFixedLength(9)] [FieldAlign(AlignMode.Left, '0')] public string TaxaCliente;
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string TaxaBanco;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string ParametroMovimento;
        [FieldFixedLength(164)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos2;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string VersaoLayout;
        [FieldFixedLength(100)] [FieldAlign(AlignMode.Right, ' ')] public string Brancos3;
        /// <summary>
        /// A five-digit counter sits just before the six-digit SequencialRegistro in columns
        /// 395-400.
        /// </summary>
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int SequencialArquivo;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public int SequencialRegistro;
    }
}
