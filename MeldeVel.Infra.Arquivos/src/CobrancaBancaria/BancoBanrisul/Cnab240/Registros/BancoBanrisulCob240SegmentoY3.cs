/*
 * Maps one 240-character CNAB 240 segment Y line that carries the payer's e-mail address and
 * mobile number to fields through FileHelpers attributes. Fields fill consecutive columns in
 * declaration order, and their widths add up to exactly 240. The first 19 columns match
 * BancoBanrisulCob240SegmentoY1. A new instance starts with record type "3" and segment "Y".
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoY3
    {
        // NOME                          DE                     ATE 
        // Código do Banco              1                       3
        // Lote de Serviço              4                       7        
        // Registro Detalhe             8                       8
        // Sequencial Lote              9                       13
        // Segmento                    14                       14
        // Uso Exclusivo FEBRABAN/CNAB 15                       15
        // Código de Movimento         16                       17
        // Código Registro Opcional    18                       19
        // E-Mail Sacado               20                       69
        // DDD Celular                 70                       71
        // Celular Sacado              72                       80
        // Brancos                     81                       240

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// This is the same letter as BancoBanrisulCob240SegmentoY1, so the segment column alone
        /// does not select this layout.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// The e-mail address takes 50 characters and is left-aligned and space-filled.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        /// <summary>
        /// The two-digit area code for the mobile number is zero-filled on the left, so "5" is
        /// written as "05".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DddCelular;

        /// <summary>
        /// The 9-column mobile number is left-aligned with spaces, not zero-filled, so a shorter
        /// number ends with trailing spaces.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCelular;

        /// <summary>
        /// 160 blank columns, 81 to 240, make up the rest of the line.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
