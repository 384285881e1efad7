using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote2
{
    /// <summary>
    /// FileHelpers writes fields in declaration order, so the order of these fields fixes the
    /// column positions; reordering them moves every later field.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcPag240SegmentoJ52Pix
    {

        /// <summary>
        /// Código do Banco na Compensação.    - Tamanho: 003 - Posição: 001 a 003 - Formato: "246"
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Código do Lote.                    - Tamanho: 004 - Posição: 004 a 007 - Formato: Origem Cliente. 
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tipo de Registro.                  - Tamanho: 001 - Posição: 008 a 008 - Formato: "3"
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número Sequencial do Registro.     - Tamanho: 005 - Posição: 009 a 013 - Formato: Gerado Internamente
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Código Segmento do Reg. Detalhe.   - Tamanho: 001 - Posição: 014 a 014 - Formato: "J"
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "J";

        /// <summary>
        /// Brancos                            - Tamanho: 001 - Posição: 015 a 015 - Formato: ""
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Movimento Codigo.                  - Tamanho: 002 - Posição: 016 a 017 - Formato: "00"
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoMovimento = Enumeradores.TipoDeMovimentoBancoAbc.INCLUSAO;  // Por enquanto só enviaremos inclusão

        /// <summary>
        /// Código do Registro.                - Tamanho: 002 - Posição: 018 a 019 - Formato: "52"
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";

        /// <summary>
        /// Tipo de Inscrição do Devedor.      - Tamanho: 001 - Posição: 020 a 020 - Formato: "1-CPF, 2-CNPJ"
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoDevedor;

        /// <summary>
        /// CPF/CNPJ do Beneficiário           - Tamanho: 015 - Posição: 021 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoDevedor;

        /// <summary>
        /// Nome do Devedor                    - Tamanho: 040 - Posição: 036 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoDevedor;

        /// <summary>
        /// Tipo de Inscrição do Fornecedor.   - Tamanho: 001 - Posição: 076 - Formato: "1-CPF, 2-CNPJ"
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoFavorecido;

        /// <summary>
        /// CPF/CNPJ do Fornecedor             - Tamanho: 015 - Posição: 077 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoFavorecido;

        /// <summary>
        /// Nome do Fornecedor                 - Tamanho: 040 - Posição: 092 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Chave de pagamento do PIX          - Tamanho: 079 - Posição: 132 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(79), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePagamento;

        /// <summary>
        /// TxID da transação parceira        - Tamanho: 030 - Posição: 211 - Formato: Origem Cliente
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string TxId;
    }
}
