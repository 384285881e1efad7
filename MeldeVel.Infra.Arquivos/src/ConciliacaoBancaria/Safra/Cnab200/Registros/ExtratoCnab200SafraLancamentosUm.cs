/*
 * Maps a 200-character Safra CNAB 200 transaction line onto public fields. These carry the company
 * registration, the branch and account, a type and a category code, a description, the posting
 * date and amount with a debit/credit marker, document and counterparty data, and an accounting
 * date. Field order and widths fix each value's position.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    /// <summary>
    /// The widths add up to 200, and ExactLength rejects any line of another length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200SafraLancamentosUm
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Codigo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// The six-digit account plus its one check digit fill positions 22 to 28, the same span as
        /// the seven-character ContaEmpresa of the balance records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaEmpresaDigito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tipo;

        /// <summary>
        /// Positions 43 to 45. The value stays a zero-padded string, so "007" and "7" are different
        /// values.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Categoria;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lancamentos;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Historico;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Positions 81 to 86, the same span as the balance dates in the opening and closing
        /// balance records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// Positions 87 to 104 are turned into a decimal by TwoDecimalsConverter, and the single
        /// DebitoCredito character follows at position 105.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DebitoCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cpmf;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumDocumento;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CnpjCpf;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FavorecidoRementente;

        /// <summary>
        /// Unlike the six-character dates, this one takes eight characters with a four-digit year,
        /// so 01022024 becomes 1 February 2024.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataContabil;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Servico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
