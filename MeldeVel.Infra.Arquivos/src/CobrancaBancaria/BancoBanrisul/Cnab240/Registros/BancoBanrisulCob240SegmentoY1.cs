/*
 * Maps one 240-character CNAB 240 segment Y line to fields through FileHelpers attributes. This
 * layout carries a drawer's registration number, name and address. Fields fill consecutive columns
 * in declaration order, and their widths add up to exactly 240. The first 19 columns match
 * BancoBanrisulCob240SegmentoY3. A new instance starts with record type "3" and segment "Y", and
 * the caller sets CodigoRegistroOpcional along with everything else.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoY1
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
        // Tipo Inscrição Sacador      20                       20
        // Inscrição Sacador           21                       35
        // Nome Sacador                36                       75
        // Endereço Sacador            76                      115
        // Bairro Sacador              116                     130
        // Cep Sacador                 131                     138
        // Cidade Sacador              139                     153
        // UF Sacador                  154                     155
        // Brancos                     156                     240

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
        /// BancoBanrisulCob240SegmentoY3 also uses "Y". The two Y layouts share their columns up to
        /// CodigoRegistroOpcional, so only columns beyond 14 can tell them apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// This two-column optional-record code, in columns 18 and 19, is the last field the Y
        /// layouts share before their content diverges.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        /// <summary>
        /// The drawer's 15-column registration number is zero-filled on the left, so a shorter
        /// number gets leading zeros. For example, an 11-digit number gets four.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        /// <summary>
        /// The postal code takes 8 columns, zero-filled on the left, in columns 131 to 138.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        /// <summary>
        /// The two-letter state code is left-aligned with spaces, in columns 154 and 155.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        /// <summary>
        /// 85 blank columns, 156 to 240, finish the line.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
