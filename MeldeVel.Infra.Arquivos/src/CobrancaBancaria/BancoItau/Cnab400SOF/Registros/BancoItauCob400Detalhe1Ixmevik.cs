/*
 * Maps the type 1 detail line of the CNAB 400 layout for FileHelpers, which writes and reads the
 * public fields in declaration order, each padded to its fixed width with the fill character and
 * side set by FieldAlign. The widths add up to exactly 400 characters, from the one-character
 * record type to the six-digit sequence number, so changing any width or the field order shifts
 * every later field. The derived class adds a 44-character field to the same layout, giving a
 * 444-character line.
 */
using FileHelpers;

using System;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros
{
    /// <summary>
    /// Each field is a fixed slice of the line: the record type sits at position 1 and the sequence
    /// number in positions 395 to 400, and the widths in between must keep that total of 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400Detalhe1Ixmevik
    {
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(1)]
        public string TipoDeRegistro = "1";   
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string EmpresaTipoInscricao;    
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(14)] 
        public string EmpresaInscricao;        
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(20)] 
        public string Convenio;                
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(25)] 
        public string SeuNumero;               
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(11)] 
        public string NossoNumero;             
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(13)] 
        public string NossoMumeroCorrespondente;
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(3)]  
        public string CarteiraCorrespondente;  
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(1)]  
        public string CodigoMulta;             
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(13)] 
        public string PercentualMulta;         
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string DiasAplicarMulta;        
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(2)]  
        public string UsoDoBanco1;             
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(1)]  
        public string CodigoDaCarteira;        
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string Ocorrencia;              
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(10)] 
        public string NumeroDocumento;         
        /// <summary>
        /// Written and read as day, month and two-digit year, so 15 March 2024 becomes "150324"; on
        /// read, the century comes from the parsing culture's two-digit-year rule.
        /// </summary>
        [FieldFixedLength(6)][FieldConverter(ConverterKind.Date, "ddMMyy")]              
        public DateTime DataVencimento;        
        /// <summary>
        /// Converted by TwoDecimalsConverter before being fitted into 13 characters; the same
        /// converter handles every decimal field in this record.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorDoTitulo;          
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(3)]  
        public string Banco;                   
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(5)]  
        public string AgenciaCobradora;        
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(2)]  
        public string Especie;                 
        /// <summary>
        /// Filled with 'N' rather than a space, so an empty value is written as "N".
        /// </summary>
        [FieldAlign(AlignMode.Left, 'N')]     [FieldFixedLength(1)]  
        public string Aceite;                  
        [FieldFixedLength(6)][FieldConverter(ConverterKind.Date, "ddMMyy")]              
        public DateTime DataEmissao;           
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string Instrucao1;              
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string Instrucao2;              
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorJurosDia;          
        /// <summary>
        /// Unlike the DateTime fields, this date is a plain string, so it skips the date converter
        /// and an empty value is written as "000000".
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(6)]  
        public string DataLimiteDesconto;      
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorDesconto;          
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorIof;               
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(13)][FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorDoAbatimento;      
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string TipoInscricaoPagador;     
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(14)] 
        public string InscricaoPagador;        
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(30)] 
        public string NomePagador;             
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(10)] 
        public string Brancos2;                
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(40)] 
        public string Endereco;                
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(12)] 
        public string Bairro;                  
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(8)]  
        public string Cep;                     
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(15)] 
        public string Cidade;                  
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(2)]  
        public string Estado;                  
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(30)] 
        public string NomeSacadorAvalista;      
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(4)]  
        public string Brancos4;                
        [FieldAlign(AlignMode.Left, ' ')]     [FieldFixedLength(6)]  
        public string Brancos5;                
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(2)]  
        public string DiasProtestoDevolucao;   
        /// <summary>
        /// Left-aligned with '0' fill; in a single-character field this means an empty value is
        /// written as "0".
        /// </summary>
        [FieldAlign(AlignMode.Left, '0')]     [FieldFixedLength(1)]  
        public string Moeda;                   
        /// <summary>
        /// Zero-filled on the left, so the third line of a file is written as "000003".
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(6)]  
        public string SequencialArquivo;       
    }

    /// <summary>
    /// Keeps every field of the 400-character detail and adds ChaveNfe, so lines of this type are
    /// 444 characters long.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400Detalhe1Ixmevik444 : BancoItauCob400Detalhe1Ixmevik
    {
        /// <summary>
        /// Right-aligned with space fill: a key shorter than 44 characters gets leading spaces, not
        /// zeros.
        /// </summary>
        [FieldAlign(AlignMode.Right, ' ')]    [FieldFixedLength(44)] 
        public string ChaveNfe;                
    }
}
