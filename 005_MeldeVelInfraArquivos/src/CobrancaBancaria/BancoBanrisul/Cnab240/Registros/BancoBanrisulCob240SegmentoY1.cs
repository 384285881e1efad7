using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    /// <summary>
    /// Outgoing Y segment carrying the drawer's name and address. The lengths add up to 240.
    /// </summary>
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
        // Tipo Inscrição Sacador      20                       21
        // Inscrição Sacador           22                       36
        // Nome Sacador                37                       76
        // Endereço Sacador            77                      116
        // Bairro Sacador              117                     131
        // Cep Sacador                 132                     139
        // Cidade Sacador              140                     154
        // UF Sacador                  155                     156
        // Brancos                     157                     241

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
        /// Defaults to "Y". Both Y layouts share this value, so CodigoRegistroOpcional is what
        /// tells them apart.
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
        /// The optional record code sits before the drawer data.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        /// <summary>
        /// Fifteen digits, zero-filled, so shorter registration numbers get leading zeros.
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
        /// Eight-digit postal code, zero-filled.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        /// <summary>
        /// Two-letter state code.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        /// <summary>
        /// Eighty-five trailing blanks pad the record to its fixed length.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
