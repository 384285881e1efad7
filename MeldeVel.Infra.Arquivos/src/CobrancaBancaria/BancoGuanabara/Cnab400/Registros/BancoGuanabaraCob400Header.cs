using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros
{
    /// <summary>
    /// Registro com Header
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400Header
    {
        /// <summary>
        /// Id header
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Operacao
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// LiteralRemessa
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRemessa;

        /// <summary>
        /// TipoDeServico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// LiteralServico
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;

        /// <summary>
        /// Agencia
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Filler1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler1;

        /// <summary>
        /// Conta
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Brancos com ordenação 006
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// NomeDaEmpresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        /// <summary>
        /// Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// NomeDoBanco
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        /// <summary>
        /// DataGeracao
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Brancos4
        /// </summary>
        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        /// <summary>
        /// SequencialArquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
