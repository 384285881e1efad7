/*
 * Maps one 240-character CNAB 240 segment S line, in the layout that carries five fixed message
 * lines, to fields through FileHelpers attributes. Fields fill consecutive columns in declaration
 * order, and their widths add up to exactly 240. The first 18 columns match
 * BancoBanrisulCob240SegmentoS1E2 field for field. A new instance starts with record type "3" and
 * segment "S".
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoS3
    {
        // NOME                          DE                     ATE 
        // Código do Banco              1                       3
        // Lote de Serviço              4                       7        
        // Registro Detalhe             8                       8
        // Sequencial Lote              9                       13
        // Segmento                    14                       14
        // Uso Exclusivo FEBRABAN/CNAB 15                       15
        // Código de Movimento         16                       17
        // Tipo de Impressão           18                       18
        // Mensagem 5                  19                       58
        // Mensagem 6                  59                       98
        // Mensagem 7                  99                       138
        // Mensagem 8                  139                      178
        // Mensagem 9                  179                      218
        // Brancos                     219                      240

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
        /// This is the same segment letter as BancoBanrisulCob240SegmentoS1E2, so a reader needs
        /// more than column 14 to tell the two S layouts apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Mensagem5 through Mensagem9 are five back-to-back 40-character slots covering columns 19
        /// to 218. Each slot is padded with spaces on the right. A null slot is written entirely as
        /// spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        /// <summary>
        /// 22 blank columns, 219 to 240, close the line.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
