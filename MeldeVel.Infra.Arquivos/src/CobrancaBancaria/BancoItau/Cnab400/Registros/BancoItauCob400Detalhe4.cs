/*
 * Maps the 400-character type-4 line, which starts with the same company and account columns 1 to
 * 29 as the type-1 record, then carteira, nosso número and a two-digit sequence, followed by
 * fourteen identical groups of agency, account and amount. Each group takes 25 characters (4 + 8 +
 * 13), so group n begins at column 44 + 25 × (n − 1); group 1 starts at 44 and group 14 ends at
 * 393. Every column in the groups is right-aligned with zero fill, so agency and account fields
 * left as empty strings are written as zeros, not blanks.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
    [FixedLengthRecord()]	
    public class BancoItauCob400Detalhe4
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";
		
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;
		
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string EmpresaInscricao;
		
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
		
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
		
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
		
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;
		
        /// <summary>
        /// Three zero-filled characters at columns 30 to 32, unlike the one space-padded Carteira
        /// character of the type-1 record; "9" becomes "009".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;
		
        /// <summary>
        /// Nine characters at columns 33 to 41, one wider than NossoNumero in the type-1 record, so
        /// the same value gains one more leading zero here.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
		
        /// <summary>
        /// An int written in columns 42 and 43, so 3 becomes "03".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequenciaTitulo;
            		
        /// <summary>
        /// Group 1 spans columns 44 to 68: agency 44 to 47, account 48 to 55, amount 56 to 68.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia1;
		
        /// <summary>
        /// Eight digits, wider than the five-digit Conta above, so the account "12345" is written
        /// as "00012345".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta1;
		
        /// <summary>
        /// Thirteen characters produced through TwoDecimalsConverter, like every amount in the
        /// groups.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor1;

        /// <summary>
        /// Group 2, columns 69 to 93.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia2;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta2;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor2;
				
        /// <summary>
        /// Group 3, columns 94 to 118.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia3;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta3;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3;
		
        /// <summary>
        /// Group 4, columns 119 to 143.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia4;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta4;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor4;
		
        /// <summary>
        /// Group 5, columns 144 to 168.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia5;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta5;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor5;
				
        /// <summary>
        /// Group 6, columns 169 to 193.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia6;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta6;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor6;
		
        /// <summary>
        /// Group 7, columns 194 to 218.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia7;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta7;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor7;
		
        /// <summary>
        /// Group 8, columns 219 to 243.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia8;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta8;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor8;
		
        /// <summary>
        /// Group 9, columns 244 to 268.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia9;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta9;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor9;
		
        /// <summary>
        /// Group 10, columns 269 to 293.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia10;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta10;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor10;
		
        /// <summary>
        /// Group 11, columns 294 to 318.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia11;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta11;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor11;
		
        /// <summary>
        /// Group 12, columns 319 to 343.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia12;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta12;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor12;
		
        /// <summary>
        /// Group 13, columns 344 to 368.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia13;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta13;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor13;
		
        /// <summary>
        /// Group 14, columns 369 to 393, ends just before TipoValor; there is no room for another
        /// 25-character group within the 400 characters.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia14;
		
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta14;
		
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor14;
        
		/// <summary>
		/// The padding character is '2', not '0' or a space, so an empty value is written as "2" at
		/// column 394.
		/// </summary>
		[FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '2')]
        public string TipoValor;
		
        /// <summary>
        /// Columns 395 to 400, zero-filled like the sequence number of every other record type.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
