using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros
{
    /// <summary>
    /// Header layout, 400 characters exactly. The reader decides that a line is a header only from
    /// its first characters and from the bank code.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400Header
    {
        /// <summary>Identificação do registro Header, Campo numérico conteúdo 0, posição 001 a 001</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndentificacaoHeader = "0";

        /// <summary>Operação, Campo numérico, posição 002 a 002</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        /// <summary>Literal, Campo alfanumérico conteúdo RETORNO, posição 003 a 009</summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>Tipo de serviço, Campo numérico, posição 010 a 011</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>Literal de serviço, Campo alfanumérico, posição 012 a 026</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>Brancos, Campo alfanumérico BRANCOS, posição 027 a 046</summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>Nome da empresa, Campo alfanumérico, posição 047 a 076</summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>Código do banco, Campo numérico conteúdo 077, posição 077 a 079</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        /// <summary>Nome do banco, Campo alfanumérico, posição 080 a 094</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>Data de geração, Campo numérico formato DDMMAA, posição 095 a 100</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>Brancos, Campo alfanumérico BRANCOS, posição 101 a 110</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Número sequencial da remessa, Campo numérico, posição 111 a 117</summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialRemessa;

        /// <summary>Brancos, Campo alfanumérico BRANCOS, posição 118 a 394</summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>Número sequencial do registro, Campo numérico, posição 395 a 400</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
