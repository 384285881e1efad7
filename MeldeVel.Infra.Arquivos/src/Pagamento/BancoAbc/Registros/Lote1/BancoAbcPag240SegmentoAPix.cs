using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote1
{
    /// <summary>
    /// Field order is column order; adding, removing or resizing any field shifts everything after
    /// it in the record.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcPag240SegmentoAPix
    {
        /// <summary>
        /// 246 - Código do Banco	- Tamanho: 003 - Posição: 001 a 003 - Formato "246".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Código do Lote                     - Tamanho: 004 - Posição: 004 a 007 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tipo de Registro                   - Tamanho: 001 - Posição: 008 a 008 - Formato: "3".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número Sequencial do Registro      - Tamanho: 005 - Posição: 009 a 013 - Formato: Gerado Internamente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Código Segmento do Reg. Detalhe    - Tamanho: 001 - Posição: 014 a 014 - Formato: "A".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "A";


        /// <summary>
        /// Código Segmento do Reg. Detalhe    - Tamanho: 001 - Posição: 015 a 015 - Formato: "0".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        /// <summary>
        /// Instrução para Movimento           - Tamanho: 002 - Posição: 016 a 017 - Formato: "00" - INCLUSÃO DE REGISTRO DETALHE LIBERADO
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucaoMovimento;

        /// <summary>
        /// Código Câmara Centralizadora       - Tamanho: 003 - Posição: 018 a 020 - Formato: "009"
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CamaraCentralizadora;

        /// <summary>
        /// Código do Banco do Favorecido	   - Tamanho: 003 - Posição: 021 a 023 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Agencia                            - Tamanho: 005 - Posição: 021 a 023 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Dígito da Agencia                  - Tamanho: 001 - Posição: 026 a 026 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDv;

        /// <summary>
        /// Conta-Movimento                    - Tamanho: 012 - Posição: 027 a 038 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Conta-Mov. DV                      - Tamanho: 001 - Posição: 039 a 039 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaDv;

        /// <summary>
        /// Dígito da Agencia/Conta            - Tamanho: 001 - Posição: 040 a 040 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaContaDv;

        /// <summary>
        /// Nome do Favorecido                 - Tamanho: 030 - Posição: 041 a 070 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;


        /// <summary>
        /// Seu Número                         - Tamanho: 020 - Posição: 071 a 090 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Data de Pagamento                  - Tamanho: 008 - Posição: 091 a 098 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// Tipo de Moeda						- Tamanho: 015 - Posição: 099 a 113 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantMoeda;

        /// <summary>
        /// Valor do Pagamento                 - Tamanho: 015 - Posição: 114 a 128 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Nosso Número                       - Tamanho: 020 - Posição: 129 a 148 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Data da Real Efetivação do Pagamento	- Tamanho: 008 - Posição: 149 a 156 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataRealPagamento;

        /// <summary>
        /// Valor Real Efetivação do Pagamento	- Tamanho: 015 - Posição: 157 a 171  - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        /// <summary>
        /// Outras Informações                 - Tamanho: 040 - Posição: 172 a 211 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        /// Código Finalidade do DOC			- Tamanho: 002 - Posição: 212 a 213 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidadeDoc;

        /// <summary>
        /// Código Finalidade da TED			- Tamanho: 005 - Posição: 214 a 218 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidadeTed;

        /// <summary>
        /// Código Finalidade Complementar		- Tamanho: 002 - Posição: 219 a 220 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidadeComplementar;

        /// <summary>
        /// Complemento						   - Tamanho: 003 - Posição: 221 a 223 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Branco;
        
        /// <summary>
        /// Aviso ao Favorecido                - Tamanho: 001 - Posição: 224 a 224 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoFavoracido;

        /// <summary>
        /// Ocorrências                        - Tamanho: 010 - Posição: 225 a 234 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        /// <summary>
        /// Código da Moeda                    - Tamanho: 003 - Posição: 238 a 240 - Formato: Origem Cliente.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string MoedaTipo = "GALTAVEX";
    }
}
