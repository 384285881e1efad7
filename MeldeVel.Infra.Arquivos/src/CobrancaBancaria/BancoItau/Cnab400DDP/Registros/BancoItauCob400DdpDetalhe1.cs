/*
 * Maps one fixed-width detail line of 400 characters to and from this object using FileHelpers,
 * laying the fields out in the order they are declared. The widths add up to the same 400 as the
 * trailer: 1 + 393 + 6. Text fields marked Left are padded with spaces on the right. Fields marked
 * Right with '0' are padded with zeros on the left. The three dates use the ddMMyy pattern, and
 * ValorDoTitulo goes through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob400DdpDetalhe1
    {
        /// <summary>
        /// Column 1 defaults to "1", so a new instance is already marked as a detail record without
        /// setting it.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";

        /// <summary>
        /// Zero-padded on the left, so a value of "2" is written as "02".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string EmpresaTipoInscricao;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string EmpresaInscricao;

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Zeros1;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Conta;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string ContaDigito;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

        /// <summary>
        /// Occupies columns 38 to 59. A value longer than 22 characters does not fit the fixed
        /// width.
        /// </summary>
        [FieldFixedLength(22)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string NumeroCarteira;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumero;

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string CarteiraDesconto;

        [FieldFixedLength(21)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos3;

        /// <summary>
        /// Defaults to "D", which fills the single column 108.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CarteiraTipo = "D";

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Ocorrencia;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;

        /// <summary>
        /// Occupies columns 121 to 126. An unassigned DateTime is DateTime.MinValue, so the ddMMyy
        /// pattern writes it as "010101".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Occupies columns 127 to 139 and is read and written through TwoDecimalsConverter instead
        /// of as plain text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Banco;

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaCobradora;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string DigitoAgenciaCobradora;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Especie;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Instrucao1;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos5;

        /// <summary>
        /// DataNegociacaoDesconto has no default either, so if it is never set it is written as
        /// "010101", the same as the other dates.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataNegociacaoDesconto;

        [FieldFixedLength(52)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos6;

        /// <summary>
        /// An int field, unlike the string fields around it, so 2 is written as "02".
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoPagador;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string InscricaoPagador;

        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomePagador;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos7;

        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Endereco;

        [FieldFixedLength(12)] [FieldAlign(AlignMode.Left, ' ')] public string Bairro;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string Cep;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string Cidade;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Estado;

        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeSacadorAvalista;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos8;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string DiasProtestoDevolucao;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDescontoCobranca;

        /// <summary>
        /// Fills columns 395 to 400, the last of the 400. It uses the same width and padding as
        /// SequencialArquivo in the trailer.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
