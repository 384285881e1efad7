/*
 * Describes the batch header record of a CNAB 240 collection file as a 240-character FileHelpers
 * fixed-length record, read and written in declaration order. It repeats the bank, batch,
 * registration, agreement, wallet, agency, account and company name fields of the file header
 * class. It differs by carrying TipoDeRegistro "1", a LayoutLote default of "042", two
 * 40-character messages, a return sequence number and two dates. Numeric strings are zero-padded
 * on the left, and text and filler fields are space-padded on the right.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    /// <summary>
    /// From column 19 the layout does not line up with the file header class. NumeroInscricao is 15
    /// characters here against 14 there, so CodigoConvenio starts at column 34 instead of 33, and
    /// every later shared field sits one column further right. A 14-digit registration number
    /// written here therefore gets one extra leading zero. DataGravacao goes through the DateTime
    /// converter as ddMMyyyy, while DataCredito is an eight-character string, so an empty value is
    /// written as "00000000". ExactLength still requires all widths to total 240.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCob240HeaderLote
    {
        // 001 - 003
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 - 007
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 - 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        // 009 - 009
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        // 010 - 011
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        // 012 - 013
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 014 - 016
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "042";

        // 017 - 017
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 018 - 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        // 019 - 033
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 034 - 042
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        // 043 - 046
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CobrancaCedente;

        // 047 - 048
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        // 049 - 051
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VariacaoDaCarteira;

        // 052 - 053
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // 054 - 058
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 059 - 059
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 060 - 071
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 072 - 072
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 073 - 073
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        // 074 - 103
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 104 - 143
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        // 144 - 183
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        // 184 - 191
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSeqRetorno;

        // 192 - 199
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        // 200 - 207
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        // 208 - 240
        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

    }
}
