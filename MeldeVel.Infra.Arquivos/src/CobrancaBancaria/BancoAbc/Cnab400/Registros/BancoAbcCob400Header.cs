using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros
{
    /// <summary>
    /// Classe que representa o registro de header do arquivo de remessa do Banco ABC, contém
    /// informações da empresa para qual está sendo enviado o arquivo, inclusive o código da remessa.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob400Header
    {
        /// <summary>
        /// Código de registro do arquivo, neste caso sempre será "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        /// <summary>
        /// Código de remessa/retorno, neste caso sempre será 1 no momento da remessa
        /// e 2 quando for arquivo de retorno.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessa;

        /// <summary>
        /// Quando for arquivo de remessa preencher com essa constante "REMESSA"
        /// Quando for arquivo de retorno será essa outra constante "RETORNO"
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRemessa;

        /// <summary>
        /// Código do serviço a ser efetuado, neste caso sempre será 01 e apenas no caso do arquivo
        /// de retorno que será preenchido de acordo com o dados da empresa.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        /// <summary>
        /// Constante que representa a frase "COBRANCA" para ser outro identificador do arquivo.
        /// No caso do arquivo de retorno pode conter outros textos conforme informado pelo banco na liminar.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;

        /// <summary>
        /// Código do convênio registrado no banco, este campo é obrigatório para identificarmos a empresa envolvida
        /// nas transações.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoEmpresa;

        /// <summary>
        /// Nome da empresa onde os arquivos estão sendo gerados a partir do sistema.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        /// <summary>
        /// Código do banco, no caso do banco ABC existe apenas um código, então este campo sempre será 246.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        /// <summary>
        /// Nome do banco, neste caso a frase será "BANCO ABC BRASIL" (15 caracteres).
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeBanco;

        /// <summary>
        /// Data em que o arquivo foi gerado no banco (ddMMyy).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// Preenchimento em branco conforme detalhado na página 31 do layout do banco.
        /// </summary>
        [FieldFixedLength(294)]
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
