using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros
{
    /// <summary>
    /// Classe que representa o registro de notas fiscais do arquivo de remessa do Banco ABC, contém
    /// os dados de até três notas fiscais vinculadas ao título.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob400RegistroNFE
    {
        /// <summary>
        /// Código de registro do arquivo, neste caso sempre será "4".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        /// <summary>
        /// Número da primeira nota, este campo é exibido para o cliente no extrato da mensagem que será enviada dependendo da resolução do sicred.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        /// <summary>
        /// Valor da nota fiscal 1.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal1;

        /// <summary>
        /// Data de emissão da nota 1.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public DateTime DataEmissaoNota1;

        /// <summary>
        /// Chave de acesso da nota 1.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota1;

        /// <summary>
        /// Número da segunda nota, este campo é exibido para o cliente no extrato da mensagem que será enviada dependendo da resolução do sicred.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        /// <summary>
        /// Valor da nota fiscal 2.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal2;

        /// <summary>
        /// Data de emissão da nota 2.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoNota2;

        /// <summary>
        /// Chave de acesso da nota 2.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota2;

        /// <summary>
        /// Número da terceira nota, este campo é exibido para o cliente no extrato da mensagem que será enviada dependendo da resolução do sicred.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal3;

        /// <summary>
        /// Valor da nota fiscal 3.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal3;

        /// <summary>
        /// Data de emissão da nota 3.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoNota3;

        /// <summary>
        /// Chave de acesso da nota 3.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcessoNota3;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(153)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Número sequencial do arquivo, neste caso deverá ser preenchido com "000001".
        /// Cada vez que um arquivo for gerado este campo será setado com +1 na próxima geração de arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
