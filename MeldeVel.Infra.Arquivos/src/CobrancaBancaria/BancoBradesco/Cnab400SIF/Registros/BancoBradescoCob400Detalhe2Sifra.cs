using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros
{
    /// <summary>
    /// Classe que implementa os dados do registro opcional tipo 2
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe2Sifra
    {
        #region Layout
        /// <summary>
        /// 2) ID DO REGISTRO OPCIONAL
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "2";

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem1;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem2;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem3;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem4;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem5;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem6;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem7;

        /// <summary>
        /// (*) CAMPO MENSAGEM
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem8;

        /// <summary>
        /// (Brancos) BRANCOS
        /// </summary>
        [FieldFixedLength(73)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos1;

        /// <summary>
        /// Número Sequencial de Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        #endregion Layout
    }
}
