using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros
{
    /// <summary>
    /// This is the batch header, record type 1. Its field widths sum to 240, and the order of
    /// declaration is the order of columns.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixHeaderDeLote
    {
        #region Campos

        /// <summary>
        /// FileHelpers skips hidden fields, so this sequence is never read from or written to the
        /// line and can be used for in-memory ordering only.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
        /*Header do Lote - Número: 2             Nome: Header de Lote
        - Pos. 001 a 003	Código do Banco 041
        - Pos. 004 a 007	Número sequencial do lote 0000 a 9999
        - Pos. 008 a 008	Tipo de Registro 1
        - Pos. 009 a 009	Tipo de Operação C
        - Pos. 010 a 011	*SERVICO DE PIX* Único... PIX:  01 = CRÉDITO EM CONTA CORRENTE  03 = DOC/TED PARA OUTROS BANCOS 98 = Pagamento PIX
        - Pos. 012 a 013	*SERVICO DE PIX* Forma de Lançamento (Banrisul Vira Versão 87) - NÃO CONDIZ COM O CONTRATO 
        - Pos. 014 a 016	Número da Versão do Layout do Lote 087
        - Pos. 017 a 017	Caractere BRANCO
        - Pos. 018 a 018	Tipo de Inscrição da Empresa
        - Pos. 019 a 032	Número da Inscrição da Empresa
        - Pos. 033 a 038	Código do convênio no Banco
        - Pos. 039 a 052	Campo de uso exclusivo da Empresa
           CAMPOS QUANDO O CONVÊNIO FOR 
                   CORPORATE(064818)
          Pos. 039 a 041 = Caractere Brancos 
          Pos. 042 a 046 = Número identificador do contrato de crédito 
          Pos. 047 a 052 = Caractere Brancos
        - Pos. 053 a 057	Agência Mantenedora da Conta
        - Pos. 058 a 058	Zeros
        - Pos. 059 a 061	Zeros
        - Pos. 062 a 070	Número da Conta Corrente
        - Pos. 071 a 071	Dígito
        - Pos. 072 a 072	Zeros
        - Pos. 073 a 102	Nome da Empresa (por extenso)
        - Pos. 103 a 142	Campo livre para a Empresa ou a mensagem " IP " se for Informação da Pessoa 
        - Pos. 143 a 172	Endereco da Empresa
        - Pos. 173 a 177	Número 
        - Pos. 178 a 192	Complemento
        - Pos. 193 a 212	Cidade
        - Pos. 213 a 220	CEP
        - Pos. 221 a 222	Estado
        - Pos. 223 a 224	Uso Exclusivo
        - Pos. 225 a 230	Brancos
        - Pos. 231 a 240	Ocorrência
                */
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        /// <summary>
        /// This is an integer padded to 4 columns, so batch 3 is written as "0003". Only 0 to 9999
        /// fit.
        /// </summary>
        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeOperacao;

        /// <summary>
        /// This is the service type at 010 to 011. The block comment lists 01, 03 and 98 for PIX.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// This is the entry form at 012 to 013, kept as a 2-column zero-padded integer.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento;

        /// <summary>
        /// This is the 3-column batch layout version at positions 014 to 016.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "087";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1), CampoObrigatorio]
        public Int32 TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(5), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string AgênciaMantenedoraDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zerros2;

        [FieldFixedLength(30), CampoObrigatorio]
        public string NomeDaEmpresa;

        /// <summary>
        /// This 40-column span is positions 103 to 142. The block comment says it holds free text
        /// or " IP " for personal information.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(30)]
        public string Endereco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        public string Complemento;

        [FieldFixedLength(20)]
        public string Cidade;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        public string Uf;

        /// <summary>
        /// These are the 2 columns at 223 to 224. They carry no alignment, so FileHelpers' default
        /// padding applies.
        /// </summary>
        [FieldFixedLength(2)]
        public string ClassificacaoDaOrdemNoLote;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// This is the return-only occurrence block at 231 to 240. It is zero-padded when empty.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencias;

        #endregion Campos
    }
}
