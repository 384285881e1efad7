using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros
{
    /// <summary>
    /// Classe que implementa os dados do registro trailer do arquivo
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerSifra
    {
        #region Layout
        /// <summary>
        /// (Número 9) ID DO TRAILLER DO ARQUIVO 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "9";

        /// <summary>
        /// (Brancos)393 BRANCOS 
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        /// <summary>
        /// Número Sequencial de Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        #endregion Layout
    }
}
