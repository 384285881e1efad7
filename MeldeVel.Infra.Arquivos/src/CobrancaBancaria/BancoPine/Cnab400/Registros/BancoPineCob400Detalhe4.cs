using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros
{
    /// <summary>
    /// Detail record of type 4, listing up to three invoices for the slip. Each invoice takes 15 +
    /// 13 + 8 + 44 = 80 characters: number, value, issue date and access key. The value and date of
    /// invoice 1 are zero-padded on the left. Those of invoices 2 and 3 are space-padded on the
    /// right, so an unused or short entry comes out differently in those columns. The values and
    /// dates are strings, and the caller formats them. 153 blanks then fill the record out to the
    /// sequence at 394.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Detalhe4
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 4
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "4";
        
        /// <summary>
        /// 1-16 Número Nota Fiscal - 1
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NotaFiscal1;
        
        /// <summary>
        /// 16-29 Valor Nota Fiscal - 1
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string ValorNota1;
        
        /// <summary>
        /// 29-37 Data Emissão Nota Fiscal - 1
        /// </summary>
        [FieldFixedLength( 8 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DataEmissao1;
        
        /// <summary>
        /// 37-81 Chave de Acesso Nota Fiscal - 1
        /// </summary>
        [FieldFixedLength( 44 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string ChaveAcesso1;
        
        /// <summary>
        /// 81-96 Número Nota Fiscal - 2
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NotaFiscal2;
        
        /// <summary>
        /// 96-109 Valor Nota Fiscal - 2
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string ValorNota2;
        
        /// <summary>
        /// 109-117 Data Emissão Nota Fiscal - 2
        /// </summary>
        [FieldFixedLength( 8 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string DataEmissao2;
        
        /// <summary>
        /// 117-161 Chave de Acesso Nota Fiscal - 2
        /// </summary>
        [FieldFixedLength( 44 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string ChaveAcesso2;
        
        /// <summary>
        /// 161-176 Número Nota Fiscal - 3
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NotaFiscal3;
        
        /// <summary>
        /// 176-189 Valor Nota Fiscal - 3
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string ValorNota3;
        
        /// <summary>
        /// 189-197 Data Emissão Nota Fiscal - 3
        /// </summary>
        [FieldFixedLength( 8 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string DataEmissao3;
        
        /// <summary>
        /// 197-241 Chave de Acesso Nota Fiscal - 3
        /// </summary>
        [FieldFixedLength( 44 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string ChaveAcesso3;
        
        /// <summary>
        /// 241-394 Brancos
        /// </summary>
        [FieldFixedLength( 153 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos;
        
        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialArquivo;
    }
}
