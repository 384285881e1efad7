/*
 * Maps a type-2 detail line of the 400-character CNAB remittance file for FileHelpers, holding up
 * to five free-text messages of 69 characters each. Fields are read and written in declaration
 * order, so their order is the column order, and the widths 1 + 1 + 5×69 + 47 + 6 add up to
 * exactly 400; widening one field means narrowing another to keep that total.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject a line on reading whose length differs from the summed
    /// widths. The messages are padded with spaces on the right, while the sequence number is
    /// padded with zeros on the left, so 7 becomes 000007.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Detalhe2
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 2
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "2";
        
        /// <summary>
        /// 1-2 Zero
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Zero1;
        
        /// <summary>
        /// 2-71 Mensagem 1
        /// </summary>
        [FieldFixedLength( 69 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Mensagem1;
        
        /// <summary>
        /// 71-140 Mensagem 2
        /// </summary>
        [FieldFixedLength( 69 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Mensagem2;
        
        /// <summary>
        /// 140-209 Mensagem 3
        /// </summary>
        [FieldFixedLength( 69 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Mensagem3;
        
        /// <summary>
        /// 209-278 Mensagem 4
        /// </summary>
        [FieldFixedLength( 69 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Mensagem4;
        
        /// <summary>
        /// 278-347 Mensagem 5
        /// </summary>
        [FieldFixedLength( 69 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Mensagem5;
        
        /// <summary>
        /// 347-394 Brancos
        /// </summary>
        [FieldFixedLength( 47 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos1;
        
        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialArquivo;
    }
}
