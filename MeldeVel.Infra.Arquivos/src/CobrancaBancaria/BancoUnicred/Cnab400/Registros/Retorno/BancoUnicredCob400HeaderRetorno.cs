/*
 * Maps the 400-character header line of a Unicred CNAB400 return file for FileHelpers, which
 * assigns the fields in declaration order. Operacao takes position 1 and TipoDeRegistro takes the
 * last position, 400. Between them come the literals, agency and account with their digits,
 * company name, bank code and name, generation date, return code, beneficiary code at 107–120,
 * blanks at 121–393 and the sequence at 394–399.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros.Retorno {
    [FixedLengthRecord]
    public class BancoUnicredCob400HeaderRetorno {
        [FieldFixedLength (1)]
        [FieldAlign (AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength (7)]
        [FieldAlign (AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength (2)]
        [FieldAlign (AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength (15)]
        [FieldAlign (AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength (4)]
        [FieldAlign (AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength (1)]
        [FieldAlign (AlignMode.Right, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength (8)]
        [FieldAlign (AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength (1)]
        [FieldAlign (AlignMode.Right, ' ')]
        public string ContaDigito;

        [FieldFixedLength (6)]
        [FieldAlign (AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength (30)]
        [FieldAlign (AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength (3)]
        [FieldAlign (AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength (15)]
        [FieldAlign (AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Positions 94–99, parsed with the ddMMyy format.
        /// </summary>
        [FieldFixedLength (6)]
        [FieldConverter (ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength (7)]
        [FieldAlign (AlignMode.Left, '0')]
        public string CodigoRetorno;

        [FieldFixedLength (14)]
        [FieldAlign (AlignMode.Left, '0')]
        public string CodigoBeneficiario;

        [FieldFixedLength (273)]
        [FieldAlign (AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength (6)]
        [FieldAlign (AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// The "0" initializer matters only for a record built in code; when a line is read, its
        /// 400th character is assigned here.
        /// </summary>
        [FieldFixedLength (1)]
        [FieldAlign (AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
    }
}
