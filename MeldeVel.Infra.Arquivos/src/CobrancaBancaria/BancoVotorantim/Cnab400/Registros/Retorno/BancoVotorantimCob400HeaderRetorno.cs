/*
 * Describes the header line of a fixed-width CNAB 400 return file for FileHelpers, which slices
 * the line by the declared widths, in declaration order, into 14 fields that total exactly 400
 * columns. The generation date sits at columns 100–105 and is parsed as ddMMyy, the layout version
 * at 390–394 and the record sequence at 395–400.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros.Retorno
{
    using FileHelpers;
    using System;

    /// <summary>
    /// ExactLength makes a header line of any length other than 400 fail to read, and a DataGeracao
    /// value that is not a valid ddMMyy date, such as 000000, fails the conversion. The 284-column
    /// ComplementoRegistro is declared as filler, and the initial "0" of TipoDeRegistro matters
    /// only when a header is written.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob400HeaderRetorno
    {
        /// <summary>O Tipo de Registro.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>Operação.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        /// <summary>Literal Retorno.</summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>Tipo de Serviço.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>Literal Serviço.</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>Convênio.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>Conta Corrente.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>Nome da Empresa.</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>Banco.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>Nome do Banco.</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>Data de Geração.</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(284)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoRegistro;

        /// <summary>Versão do Layout.</summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoLayout;

        /// <summary>Seqüência do Registro.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
