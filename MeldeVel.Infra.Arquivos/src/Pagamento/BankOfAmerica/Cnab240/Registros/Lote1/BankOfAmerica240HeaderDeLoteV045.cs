/*
 * Maps one 240-character batch header line to and from public fields through FileHelpers
 * attributes, with layout version 045 preset. Fields are read and written in declaration order,
 * each at a fixed width. Numbers and zero-filled codes are right-aligned with '0', and names and
 * filler are left-aligned with spaces. The widths add up to exactly 240, so resizing or reordering
 * a field shifts every later position and must be balanced elsewhere. A preset field keeps its
 * value when a record is written without setting it, while reading replaces it with the line's
 * content.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1
{
    /// <summary>
    /// ExactLength makes FileHelpers refuse, when reading, any line whose length is not the
    /// 240-character total of the widths below.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240HeaderDeLoteV045
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;               // 1-3      Número do Banco

        /// <summary>
        /// Zero-padded to four digits, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                             // 4-7      Número Sequencial do Lote inicia com 0001

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";                   // 8        1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao = "C";                   // 9        C

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoServico;                             // 10-11    30

        /// <summary>
        /// Right-aligned with zeros, so a value of 7 comes out as 07.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaLancamento;                         // 12-13    (set) 07

        /// <summary>
        /// Preset to 045. The V040 header class in Lote2 has the same layout and differs only in
        /// this default.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayoutLote = "045";             // 14-16    045

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;                              // 17       branco

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoEmpresa;                    // 18       2 cnpj / 1 cpf

        /// <summary>
        /// An 11-digit CPF gains three leading zeros here, while a 14-digit CNPJ fills the field
        /// exactly.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;               // 19-32    obs: Número do Cnpj ou Cpf (zeros à esq.)

        /// <summary>
        /// Left-aligned, so a 6-character code sits at 33-38 and spaces fill 39-52.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenioBanco;                  // 33-52    

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgencia;                        // 53-57    

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                             // 58

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;                  // 59-70    

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta;               // 71-71    

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;                             // 72

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;                          // 73-102   

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;                             // 103-142  

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;                             // 143-172

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;                               // 173-177

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;                          // 178-192

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;                               // 193-212

        /// <summary>
        /// Zero-padded on the left, so a CEP given with fewer than 8 digits keeps its digits at the
        /// end of 213-220.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;                                  // 213-220

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;                               // 221-222

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;                             // 223-230  

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;                          // 231-240  
    }
}
