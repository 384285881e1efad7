/*
 * Holds a fixed catalogue that maps Banco do Brasil return codes to Portuguese messages, and a
 * token model for the PIX V1.0 flow. ObterErroPorCodigo looks a code up in the table that
 * ObterTabelaDeErros rebuilds on every call. Each message is right-padded with spaces to at least
 * 100 characters. The token class exposes the OAuth token fields under their JSON names.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10
{
    /// <summary>
    /// The lookup takes an exact code string, so "2483236.1" matches but "2483236" or "2483236.01"
    /// do not.
    /// </summary>
    public class TabelasRegistroOnlinePixBancoDoBrasilV10
    {

        /// <summary>
        /// A miss returns default(KeyValuePair), with both Key and Value null. Callers should test
        /// Key for null rather than relying on an exception.
        /// </summary>
        public static KeyValuePair<string, string> ObterErroPorCodigo(string codigo)
        {
            // This scans the pairs linearly instead of indexing by key. A miss therefore yields
            // the default pair rather than throwing KeyNotFoundException.
            var res = ObterTabelaDeErros().FirstOrDefault(x => x.Key == codigo);

            return res;
        }


        /// <summary>
        /// A new dictionary is built on every lookup. Adding a key that already exists would make
        /// this initializer throw ArgumentException, so every lookup would fail.
        /// </summary>
        private static Dictionary<string, string> ObterTabelaDeErros()
        {
            // PadRight(100) only adds spaces and never truncates. A short message like "Aceite
            // inválido." becomes exactly 100 characters, while a text already 100 long stays
            // unchanged. Consumers that need the bare text must trim it.
            return new Dictionary<string, string>
        {
            {"2483236.1","Inconsistência na passagem de parâmetros.".PadRight(100)},
            {"3227994.1","Código do cliente ou agência e Conta do beneficiário.".PadRight(100)},
            {"3228002.1","Número da agência ou conta inválido.".PadRight(100)},
            {"3228010.1","Número da agência ou conta não informado.".PadRight(100)},
            {"3228018.1","Deve ser informado somente o CNPJ ou CPF.".PadRight(100)},
            {"3230303.1","Data de vencimento fim não pode ser menor que a data de vencimento início.".PadRight(100)},
            {"3231098.1","Data de vencimento não pode ser maior que a data atual.".PadRight(100)},
            {"3231189.1","Data de títulos vincendo deve ser maior que a data atual.".PadRight(100)},
            {"3231277.1","A data de registro fim deve ser maior que a data inicio do registro.".PadRight(100)},
            {"3231287.1","A data de registro deve ser menor que data atual.".PadRight(100)},
            {"3244972.1","Data de movimento inicio não pode ser posterior a data movimento fim.".PadRight(100)},
            {"3245254.1","Modalidade incompatível com a carteira.".PadRight(100)},
            {"3295618.1","Número do Título Inválido".PadRight(100)},
            {"3646865.1","Indicador de Titularidade de Convênio inválido.".PadRight(100)},
            {"3649244.1","Código cliente e convênio devem estar preenchidos".PadRight(100)},
            {"3649420.1","Código tipo de baixa inválido".PadRight(100)},
            {"3649422.1","Indicador cobrança tarifa não preenchido".PadRight(100)},
            {"3662095.1","Modalidade inválida para registro do boleto.".PadRight(100)},
            {"3668428.1","Tipo de convênio inválido para registro do boleto".PadRight(100)},
            {"3727473.1","Campo obrigatório não informado".PadRight(100)},
            {"3769193.1","Inconsistência nas informações de desconto do Título, data não informada.".PadRight(100)},
            {"3769247.1","Inconsistência nas informações de desconto do Título, valor ou percentual não informado.".PadRight(100)},
            {"3769258.1","Inconsistência nas informações de desconto do Título, valor do 2 desconto.".PadRight(100)},
            {"3769313.1","Inconsistência nas informações de desconto do Título, percentual do 2º desconto.".PadRight(100)},
            {"3769536.1","Inconsistência nas informações de desconto do Título, valor 3º desconto.".PadRight(100)},
            {"3769539.1","Inconsistência nas informações de desconto do Título, percentual 3º desconto.".PadRight(100)},
            {"3770412.1","Inconsistência nas informações de desconto do Título, data desconto posterior à data vencimento.".PadRight(100)},
            {"3770787.1","Inconsistência informações de desconto do Título, data desconto 1 posterior à data data desconto ".PadRight(100)},
            {"3770824.1","Inconsistência informações de desconto do Título, data 2º desconto posterior à data data 3º desco".PadRight(100)},
            {"4007885.1","Alteração não permitida para boleto cartão de crédito.".PadRight(100)},
            {"4007942.1","Alteração não permitida para boleto proposta.".PadRight(100)},
            {"4007954.1","Situação do boleto não permite alterações.".PadRight(100)},
            {"4007973.1","Cliente não é o titular do convênio informado.".PadRight(100)},
            {"4010033.1","Alteração selecionada é exclusiva para processamento do sistema.".PadRight(100)},
            {"4010074.1","Alteração não permitida para o boleto".PadRight(100)},
            {"4010111.1","Boleto não informado.".PadRight(100)},
            {"4010214.1","Convênio não informado".PadRight(100)},
            {"4010553.1","Cobrança de tarifa inválida/não informada.".PadRight(100)},
            {"4010580.1","Nenhuma opção de alteração informada.".PadRight(100)},
            {"4010673.1","Boleto não localizado.".PadRight(100)},
            {"4010706.1","Contrato não localizado.".PadRight(100)},
            {"4010755.1","Alteração informada inválida".PadRight(100)},
            {"4010834.1","Valor do abatimento não informado.".PadRight(100)},
            {"4010852.1","Seu número não informado".PadRight(100)},
            {"4010862.1","Endereço do pagador não informado.".PadRight(100)},
            {"4010879.1","Bairro do pagador não informado.".PadRight(100)},
            {"4010889.1","Município do pagador não informado.".PadRight(100)},
            {"4010903.1","UF do pagador não informada.".PadRight(100)},
            {"4010914.1","CEP do pagador não informado.".PadRight(100)},
            {"4010933.1","Data de vencimento não informada.".PadRight(100)},
            {"4011034.1","Controle do participante não informado.".PadRight(100)},
            {"4011044.1","Quantidade de dias de protesto não informada.".PadRight(100)},
            {"4011067.1","Forma de cobrança de juros inválida".PadRight(100)},
            {"4011082.1","Valor dos juros não informado.".PadRight(100)},
            {"4011096.1","Taxa de juros não informada.".PadRight(100)},
            {"4011136.1","Data dos juros não informada.".PadRight(100)},
            {"4011199.1","Forma de concessão do 1º desconto inválida".PadRight(100)},
            {"4011355.1","Valor do 1º desconto não informado.".PadRight(100)},
            {"4011382.1","Percentual do 1º desconto não informado.".PadRight(100)},
            {"4011419.1","Data do 1º desconto não informada.".PadRight(100)},
            {"4011511.1","Forma de concessão do 2º desconto inválida".PadRight(100)},
            {"4011585.1","Valor do 2º desconto não informado.".PadRight(100)},
            {"4011595.1","Percentual do 2º desconto não informado.".PadRight(100)},
            {"4011944.1","Data do 2º desconto não informada.".PadRight(100)},
            {"4011968.1","Forma de concessão do 3º desconto inválida".PadRight(100)},
            {"4011992.1","Valor do 3º desconto não informado.".PadRight(100)},
            {"4012002.1","Percentual do 3º desconto não informado.".PadRight(100)},
            {"4012019.1","Data do 3º desconto não informada.".PadRight(100)},
            {"4012065.1","Nenhuma data de desconto informada.".PadRight(100)},
            {"4012100.1","Aceite inválido.".PadRight(100)},
            {"4012111.1","Espécie não informada.".PadRight(100)},
            {"4014446.1","Forma de cobrança de multa inválida.".PadRight(100)},
            {"4014472.1","Valor da multa não informado.".PadRight(100)},
            {"4014528.1","Percentual da multa não informado.".PadRight(100)},
            {"4014538.1","Data da multa não informada.".PadRight(100)},
            {"4014602.1","Tipo de inscrição do sacador avalista inválido".PadRight(100)},
            {"4014613.1","Inscrição do sacador avalista não informada.".PadRight(100)},
            {"4014644.1","Nome do sacador avalista não informado.".PadRight(100)},
            {"4014711.1","Variação não informada.".PadRight(100)},
            {"4014727.1","Carteira não informada.".PadRight(100)},
            {"4014760.1","Modalidade inválida".PadRight(100)},
            {"4014770.1","Quantidade de dias para negativação não informado.".PadRight(100)},
            {"4014800.1","Data de vencimento inválida.".PadRight(100)},
            {"4023524.1","Nosso Número do boleto não é válido.".PadRight(100)},
            {"4023729.1","Número do convênio de cobrança inválido.".PadRight(100)},
            {"4023790.1","Convênio de cobrança não pertence ao cliente.".PadRight(100)},
            {"4023795.1","Boleto inexistente.".PadRight(100)},
            {"4125718.1","Erro retornado de programa acionado.".PadRight(100)},
            {"4432632.1","Erro retornado de subrotinas acionadas.".PadRight(100)},
            {"4494380.1","Nosso Número inválido".PadRight(100)},
            {"4500431.1","Inconsistência na informação do CPF".PadRight(100)},
            {"4500718.1","Inconsistência na informação do CPF".PadRight(100)},
            {"4500947.1","Inconsistência na informação do CNPJ".PadRight(100)},
            {"4652265.1","A alteração (instrução) selecionada não está disponível para boletos de convênio não correntista.".PadRight(100)},
            {"4678420.1","Campo de entrada com conteúdo inválido".PadRight(100)},
            {"4722678.1","Não existem boletos a serem listados conforme os parâmetros informados.".PadRight(100)},
            {"4877923.1","Alteração não permitida. Boleto em cartório.".PadRight(100)},
            {"4877942.1","Alteração não permitida. Boleto em movimento de cartório.".PadRight(100)},
            {"4878006.1","Nenhuma informação de desconto foi alterada.".PadRight(100)},
            {"4878021.1","Data do desconto inválida.".PadRight(100)},
            {"4878031.1","Nenhuma data de desconto foi alterada.".PadRight(100)},
            {"4882713.1","Quantidade de dias limite de recebimento deve ser menor que 360 dias.".PadRight(100)},
            {"4882950.1","Data limite de pagamento não pode ser anterior a data de multa.".PadRight(100)},
            {"4923876.1","Inconsistência Boleto em processamento".PadRight(100)},
            {"4923892.1","Boleto inexistente.".PadRight(100)},
            {"999.1","Bad Request".PadRight(100)}


        };
        }
    }

    /// <summary>
    /// Property names are lowercase to match the OAuth token response fields one to one, so
    /// name-based JSON deserialization fills them.
    /// </summary>
    public class TokenBancoDoBrasilPixV10
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Lifetime of the token as reported by the server. It is an integer count, not a
        /// timestamp.
        /// </summary>
        public int expires_in { get; set; }
    }
}
