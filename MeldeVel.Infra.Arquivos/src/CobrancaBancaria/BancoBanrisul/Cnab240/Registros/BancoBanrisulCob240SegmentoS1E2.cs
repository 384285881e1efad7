/*
 * Maps one 240-character CNAB 240 segment S line, in the printed-message layout with a line number
 * and a font type, to fields through FileHelpers attributes. Fields fill consecutive columns in
 * declaration order, and their widths add up to exactly 240. A new instance starts with record
 * type "3" and segment "S", and every other field is left for the caller to set.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoS1E2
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
        // Numero da Linha Impressão   19                       20
        // Mensagem                    21                      160
        // Tipo de fonte               161                     162
        // Brancos                     163                     240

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
        /// The segment S layout in BancoBanrisulCob240SegmentoS3 also uses "S". The letter in
        /// column 14 alone therefore cannot choose between the two layouts; TipoImpressao in column
        /// 18 is the next column they share.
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        /// <summary>
        /// One 140-character message spans columns 21 to 160, and text longer than that does not
        /// fit the column.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        /// <summary>
        /// 78 trailing blank columns, 163 to 240.
        /// </summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
