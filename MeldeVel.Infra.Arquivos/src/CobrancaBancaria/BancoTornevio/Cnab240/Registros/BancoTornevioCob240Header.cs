/*
 * Describes the 240-character file header line of a Banco Tornevio collection return file as a
 * FileHelpers fixed-length record, one field per public member in declaration order. The widths
 * add up to 240 (3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29).
 * RetornoBancoTornevioCob240 maps a line to this type when characters 3 to 7 are "00000". It then
 * copies DataGeracao and Banco to the account and builds ContaBancaria from Conta and
 * AgenciaDigito.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240Header
    {
        /// <summary>
        /// Characters 0 to 2; the reader rejects any line whose first three characters are not 756.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Characters 3 to 6; with TipoDeRegistro at character 7 they form the five characters the
        /// reader compares with "00000" to recognise this record.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Defaults to "0" so a new instance carries the file-header record type without being set.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        /// <summary>
        /// The reader joins this value with AgenciaDigito and strips leading zeros to build each
        /// ocorrência's ContaBancaria.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// Read as exactly eight digits in day, month, year order with no separators; the reader
        /// copies it to ContaCorrenteCobranca.DataDoArquivo.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        /// <summary>
        /// Aligned right with spaces, unlike the left-aligned filler fields around it.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
