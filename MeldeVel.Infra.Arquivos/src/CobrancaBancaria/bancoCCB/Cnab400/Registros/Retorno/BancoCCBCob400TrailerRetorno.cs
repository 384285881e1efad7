using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Trailer record of the same return file. Field order and widths define column positions, so
    /// any change moves every field after it.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoCCBCob400TrailerRetorno
    {
        /// <summary>
        ///     Código do registro
        ///     Tamanho: 01 / Posicao 001 ate 001
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoRetorno;

        /// <summary>
        ///     Código do serviço
        ///     Tamanho: 02 / Posicao 002 ate 003
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoServico;

        /// <summary>
        ///     Brancos
        ///     Tamanho: 10 / Posicao 004 ate 013
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        ///     Quantidade de títulos em cobrança
        ///     Tamanho: 08 / Posicao 014 ate 021
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobranca;

        /// <summary>
        ///     Valor total em cobrança
        ///     Tamanho: 14 / Posicao 022 ate 035
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public string ValorEmCobranca;

        /// <summary>
        ///     Aviso bancário
        ///     Tamanho: 08 / Posicao 036 ate 043
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoBancario;

        /// <summary>
        ///     Data do crédito (ddMMyy)
        ///     Tamanho: 06 / Posicao 044 ate 049
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataCredito;

        /// <summary>
        ///     Brancos
        ///     Tamanho: 341 / Posicao 050 ate 390
        /// </summary>
        [FieldFixedLength(341)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        ///     Número sequencial do registro
        ///     Tamanho: 06 / Posicao 391 ate 396
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

        /// <summary>
        ///     Código do Registro - Tipo 9
        ///     Tamanho: 01 / Posicao 397 ate 397
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        ///     Código do Banco
        ///     Tamanho: 03 / Posicao 398 ate 400
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "320";
    }
}
