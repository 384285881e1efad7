/*
 * Describes the bank's CSV payment layout to the rest of the program: fixed identifiers (layout
 * code, bank code 218, country BR, the generic layout type as an int, Pix support) and three
 * lookup tables. ObterFinalidades maps five-digit purpose codes to descriptions. ObterOcorrencias
 * maps return-file occurrence codes to text, and ObterSituacaoDasOcorrencias maps the same codes
 * to a situation value, so a returned code can be both described and classified. Nothing is
 * cached: every property and method builds new objects on each call, so callers may change what
 * they receive without affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv
{
    /// <summary>
    /// The layout passed to the generic payment machinery; RemessaBancoBs2PagCsv creates one in its
    /// constructor and assigns it to LayoutBancario.
    /// </summary>
    public class BancoBs2PagCsvLayout : ILayoutDePagamento
    {
        /// <summary>
        /// Bank code and format name joined, so the code stays distinct from other layouts of the
        /// same bank.
        /// </summary>
        public string CodigoDoLayout => "218_PAG_CSV";

        public string DescricaoDoLayout => "Banco BS2 S.A. PAG CSV";

        /// <summary>
        /// Expression-bodied with new(), so each read returns a fresh one-item list and adding to
        /// it changes nothing for the next reader.
        /// </summary>
        public List<string> CodigosDeBanco => new() { "218" };

        /// <summary>
        /// Like CodigosDeBanco, a new list on every read.
        /// </summary>
        public List<string> Paises => new() { "BR" };

        /// <summary>
        /// The enum is converted with the To&lt;int&gt; extension, so the interface exposes the
        /// layout type as a plain number.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public bool PixImplementado => true;

        /// <summary>
        /// Keys are zero-padded five-digit strings, so a lookup must use the padded form, e.g.
        /// "00005" and not "5". Descriptions keep their trailing spaces as written, and callers
        /// that compare or show them receive the padded text.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Built with a collection initializer, which calls Add, so a repeated key would throw
            // ArgumentException when the method runs rather than at compile time.
            var finalidades = new Dictionary<string, string>
            {
                { "00001", "Pagamento de Impostos, Tributos e Taxas       " },
                { "00002", "Pagamento à Concessionárias de Serviço Público" },
                { "00003", "Pagamento de Dividendos                       " },
                { "00004", "Pagamento de Salários                         " },
                { "00005", "Pagamento de Fornecedores                     " },
                { "00006", "Pagamento de Honorários                       " },
                { "00007", "Pagamento de Aluguéis e Taxas de Condomínio   " },
                { "00008", "Pagamento de Duplicatas e Títulos             " },
                { "00009", "Pagamento de Mensalidade Escolar              " },
                { "00010", "Crédito em Conta                              " },
                { "00011", "Pagamento a Corretoras                        " },
                { "00101", "Pensão Alimentícia Alinhamento de Campos      " },
            };
            return finalidades;
        }

        /// <summary>
        /// Codes fall into groups: three-letter codes for the file or batch, for a record and for a
        /// detail line, and four-character codes for Pix rejections. Every key here also appears in
        /// ObterSituacaoDasOcorrencias, which classifies it.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Built with Add through the initializer, so keys must stay unique; a duplicate throws
            // ArgumentException each time the method is called.
            var ocorrencia = new Dictionary<string, string>
            {
                //Códigos de ocorrência para processamento do lote + movimento
                { "FOK", "Arquivo processado com sucesso" },
                { "FPK", "Arquivo processado parcialmente com sucesso" },
                { "IFM", "Formato de arquivo inválido" },
                { "IFI", "Informações de identificação de arquivo inválido" },
                { "ISQ", "Número sequencial diário inválido" },
                { "IDC", "Data inválida da criação" },
                { "IDA", "Informações da conta débito inválida" },
                { "ITQ", "Número total de pagamentos inválido" },
                { "ITV", "Valor total dos pagamentos Inválido" },
                {
                    "IFV",
                    "Saldo insuficientes para pagamentos na conta do débito informado"

                },
                { "OFI", "Outra inconsistência de arquivo" },
                //REGISTROS
                { "IDR", "Informação inválida para remente" },
                { "ROK", "Registro processado com sucesso" },

                //Detalhes
                { "MFN", "Campo mandatório nulo" },
                { "IID", "Número de identificação do beneficiário inválido" },
                { "BCI", "Código do banco de crédito inválido" },
                { "BBI", "Código da agência de crédito inválido" },
                { "IDB", "Código da agência de débito inválido" },
                {
                    "IPV",
                    "Valor de pagamento inválido ou teto máximo do limite mensal atingido para este CPF / CNPJ"
                },
                { "FCI", "Código de finalidade inválido" },
                { "POK", "Pagamento processado com sucesso" },
                { "ICA", "Conta de crédito inválida" },
                { "IDI", "Número de ID inválido do beneficiário" },
                { "DTO", "Data de Operação / Lançamento inválida" },
                { "INP", "CPF / CNPJ inapto junto à Receita Federal do Brasil" },
                { "IDT", "Divergência na Titularidade" },
                { "ITF", "Mensagem inválida para o tipo de Transação ou Finalidade" },
                { "ITS", "Transferência supera limite para o tipo de conta destino" },
                { "ORI", "Outra inconsistência" },
                //Pix
                { "AB03", "Controle de timeout no SPI" },
                { "AB09", "Transação interrompida devido a erro no PSP do Recebedor" },
                { "AC03", "Número da conta transacional inexistente ou inválido no PSP do Recebedor" },
                { "AC06", "A conta transacional especificada encontra-se bloqueada" },
                { "AC07", "Número da conta transacional encerrada no PSP do Recebedor " },
                { "AC14", "Tipo incorreto para a conta transacional especificada" },
                { "AG03", "Tipo de transação não é suportado/autorizado na conta transacional especificada" },
                { "AGNT", "Participante direto do SPI não é liquidante do PSP do Pagador / Recebedor" },
                { "AM01", "Ordem de pagamento com valor zero" },
                { "AM04", "Saldo insuficiente na conta PI do PSP do pagador" },
                {
                    "AM09",
                    "Devolução em valor que faz superar o valor da ordem de pagamento correspondente"
                },
                { "AM18", "Quantidade de transações inválida" },
                {
                    "BE01",
                    "CPF/CNPJ do usuário recebedor não é consistente com o titular da conta transacional especificada"
                },
                { "CH11", "CPF/CNPJ do usuário recebedor incorreto" },
                { "CH16", "Elemento da mensagem incorreto" },
                { "DS04", "Ordem rejeitada pelo PSP do Recebedor" },
                {
                    "DS0G",
                    "Participante que assinou a mensagem não é autorizado a realizar a operação na conta PI debitada."
                },
                { "DT02", "Data e Hora do envio da mensagem inválida" },
                {
                    "DT05", "Transação extrapola o prazo máximo para devolução regulamentado pelo Arranjo PIX"
                },
                { "ED05", "Erro no processamento do pagamento" },
                { "FF08", "Identificador da operação mal formatado" },
                { "RC09", "ISPB do PSP do Pagador inválido ou inexistente" },
                { "RC10", "ISPB do PSP do Recebedor inválido ou inexistente" }
            };

            // The lookup is case-sensitive, since the dictionary uses the default string comparer.
            return ocorrencia;
        }

        /// <summary>
        /// Classifies each occurrence code as a situation number: FOK, ROK and POK map to
        /// Liquidado, FPK, a partially processed file, maps to Agendado, and every other code maps
        /// to Rejeitado. Example: a returned "AM04" yields the Rejeitado value, while "POK" yields
        /// Liquidado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Index initializers assign rather than add, so a key written twice keeps its last
            // value and no exception is thrown; IDA and IFV are each written twice here with the
            // same value.
            var ocorrencia = new Dictionary<string, int>
            {
                ["FOK"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["FPK"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["IFM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IFI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ISQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ITQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ITV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IFV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["OFI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ROK"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["MFN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IID"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BCI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BBI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IPV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["FCI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["POK"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["ICA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IFV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DTO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["INP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IDT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ITF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ITS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ORI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AB03"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AB09"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC03"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC06"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC07"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC14"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AG03"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AGNT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM04"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM09"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM18"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BE01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CH11"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CH16"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DS04"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DS0G"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DT02"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DT05"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ED05"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["FF08"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["RC09"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["RC10"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
            };

            // A code absent from this table gets no situation from this method, so a code added to
            // ObterOcorrencias needs a matching line here too.
            return ocorrencia;
        }
    }
}
