/*
 * Supplies this bank's lookup tables by overriding four members of TabelasDoBanco. The tables
 * cover the return-file occurrences, the reason codes under some of them, and the boleto status
 * each one implies. They also cover the document species, with full names and with abbreviations,
 * and the instruction codes for the outgoing remittance file. Each method builds a brand-new
 * collection on every call, so the class shares no state and needs no call order. Codes are
 * strings because some reason codes are alphanumeric or three characters long, such as "C10",
 * "E19" and "170". Statuses are stored as integers, obtained from StatusDeBoletoEnum through the
 * To<int>() extension.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred
{
    /// <summary>
    /// The class declares no fields, so every instance behaves the same. Each table is rebuilt from
    /// literals whenever its method runs. Members not overridden here come from TabelasDoBanco
    /// unchanged.
    /// </summary>
    public class TabelasDoBancoUnicred : TabelasDoBanco
    {
        /// <summary>
        /// Builds the occurrence table. Each OcorrenciaBancaria pairs a two-character Codigo with a
        /// description and a StatusTitulo. Occurrences 02, 03, 24, 27, 30 and 32 also carry a
        /// Motivos list. A motive code has meaning only under its parent occurrence, because the
        /// same code is reused with different text: "40" is "Alteracao de Status Desconto" under 02
        /// but "Título com Ordem de Protesto Emitida" under 03. To resolve a returned reason, first
        /// find the occurrence by its own code, then search that occurrence's Motivos.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is created on each call, and so are all the OcorrenciaBancaria and motive
            // objects in it. A caller that edits, trims or removes entries therefore cannot change
            // what the next call returns. Entries are appended in ascending code order, 02 through
            // 33, and no occurrence code appears twice. A List does not enforce uniqueness, so a
            // repeated code would sit beside the first one, and a first-match search would only
            // ever return the earlier entry.
            var lista = new List<OcorrenciaBancaria>();

            #region [ 02     - Entrada Confirmada               ]
            // Entry confirmed. The occurrence maps to Confirmado, but each motive carries its own
            // status. Motives 02, 10 and 25 map to Cancelado; motives 11, 22, 23, 26 and 40 map to
            // NaoAlterar; the rest map to Confirmado. Reading only the occurrence's StatusTitulo
            // for a 02 return with motive 25 gives Confirmado, while the motive gives Cancelado.
            // The finer result is available only from the motive entry. This description, like
            // most occurrence descriptions, is right-padded with spaces, and the spaces are part
            // of the stored value.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                    ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Remessa", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Pedido de Baixa", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Concessão de Abatimento", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Cancelamento de Abatimento", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Alteração de vencimento", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Protestar", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Baixa por Decurso de Prazo – Solicitação CIP", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "Sustar Protesto e Manter em Carteira", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Alteracao do Seu Numero", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "23", Descricao = "Alteracao de dados do Pagador", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "Sustar Protesto e Baixar Título", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Protesto automático", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Alteracao de Status Desconto", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() }
                    }
            });
            #endregion

            #region [ 03        - Entrada Rejeitada                                ]
            // Entry rejected. This occurrence has the largest motive list, and the only one with
            // letters or three-character codes. Codes run from 01 to 86, then through the groups
            // A5 and A8, C0–C10, D0–D3 and E0–E19, and then from 101 to 170. Lengths vary between
            // two and three characters, so matching must compare the complete code string: a
            // two-character slice of "C10" reads "C1", which is a different entry here. The list
            // follows the written order, not string order ("C10" sorts before "C3" as text). The
            // occurrence and every motive map to Rejeitado, so the motive never changes the
            // status.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                     ",
                StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Código do Banco Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Código de Movimento não permitido para a carteira", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Código de Movimento Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Número de Inscrição do Beneficiário Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Agência - Conta Inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nosso Número Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Nosso Número Duplicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Carteira inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Tipo de Documento Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Data de Vencimento inferior a 5 dias uteis para remessa gráfica", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Data de Vencimento Inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Data de Vencimento Anterior à Data de Emissão", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Vencimento fora do Prazo de Operação", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Valor do Título Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "24", Descricao = "Data de Emissão Inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "Data de Emissão Posterior à data de Entrega", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Código de juros inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "27", Descricao = "Valor de juros inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "Código de Desconto inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "Valor de Desconto inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Alteração de Dados Rejeitada", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "Valor de Abatimento Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "Valor do Abatimento Maior ou Igual ao Valor do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "37", Descricao = "Código para Protesto Inválido; (Protesto via SGR, não é CRA)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "38", Descricao = "Prazo para Protesto Inválido; (Protesto via SGR, não é CRA)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "39", Descricao = "Pedido de Protesto Não Permitido para o Título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Título com Ordem de Protesto Emitida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "41", Descricao = "Pedido de Cancelamento/Sustação para Títulos sem Instrução de Protesto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Nome do Pagador não informado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "46", Descricao = "Número de Inscrição do Pagador Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "47", Descricao = "Endereço do Pagador Não Informado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "48", Descricao = "CEP Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "52", Descricao = "Unidade Federativa Inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Código de Multa inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Data de Multa inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "59", Descricao = "Valor / percentual de Multa inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "Movimento para Título não Cadastrado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "63", Descricao = "Entrada para Título já cadastrado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "79", Descricao = "Data de Juros inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "80", Descricao = "Data de Desconto inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "86", Descricao = "Seu Número Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "A5", Descricao = "Título Liquidado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "A8", Descricao = "Valor do Abatimento Inválido para Cancelamento", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C0", Descricao = "Sistema Intermitente – Entre em contato com sua Cooperativa", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C1", Descricao = "Situação do título Aberto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C3", Descricao = "Status do Borderô Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C4", Descricao = "Nome do Beneficiário Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C5", Descricao = "Documento Inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C6", Descricao = "Instrução não Atualiza Cadastro do Título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C7", Descricao = "Título não registrado na CIP", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C8", Descricao = "Situação do Borderô inválida", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C9", Descricao = "Título inválido conforme situação CIP", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "C10", Descricao = "Protesto: Título precisa estar em Aberto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "D0", Descricao = "Beneficiário não autorizado a operar com produto Desconto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "D1", Descricao = "Alteração de status de desconto não permitido para título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "D2", Descricao = "Operação de desconto não permitida para título vencido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "D3", Descricao = "Alteração de status de desconto não permitido para situação do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E0", Descricao = "CEP indicado para o endereço do Pagador não compatível com os Correios", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E1", Descricao = "Logradouro para o endereço do Pagador não compatível com os Correios, para o CEP indicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E2", Descricao = "Tipo de logradouro para o endereço do Pagador não compatível com os Correios, para o CEP indicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E3", Descricao = "Bairro para o endereço do Pagador não compatível com os Correios, para o CEP indicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E4", Descricao = "Cidade para o endereço do Pagador não compatível com os Correios, para o CEP indicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E5", Descricao = "UF para o endereço do Pagador não compatível com os Correios, para o CEP indicado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E6", Descricao = "Dados do segmento/registro opcional de endereço do pagador, incompletos no arquivo remessa", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E7", Descricao = "Beneficiário não autorizado a enviar boleto por e-mail", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E8", Descricao = "Indicativo para pagador receber boleto por e-mail sinalizado, porém sem o endereço do e-mail", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E9", Descricao = "Beneficiário não autorizado a enviar títulos para protesto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E10", Descricao = "Instrução ‘09 – Protestar’, usada erroneamente para título a vencer ou ainda dentro do período de Carência de ‘1 dia’ do vencimento, referente a liquidação por Compensação", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E11", Descricao = "Instrução ‘26 – Protesto Automático’, usada erroneamente para título vencido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E12", Descricao = "Cancelamento de protesto automático não permitido, título não possui configuração de protesto automático", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E13", Descricao = "Configuração de Número de Dias para Protesto, foi informado para cancelamento de protesto automático", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E14", Descricao = "Configuração de Número de Dias para Protesto, não foi informado para protesto automático", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E15", Descricao = "Cancelamento de protesto automático não permitido, para protesto já enviado a cartório", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E16", Descricao = "Código para Protesto inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E17", Descricao = "Instrução não permitida para título descontado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E18", Descricao = "Configuração de Número de Dias para Protesto, foi informado para opção de não protestar", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "E19", Descricao = "Baixa por decurso de prazo foi encaminhada em duplicidade pela CIP", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "101", Descricao = "Data da apresentação inferior à data de vencimento", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "102", Descricao = "Falta de comprovante da prestação de serviço", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "103", Descricao = "Nome do sacado incompleto/incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "104", Descricao = "Nome do cedente incompleto/incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "105", Descricao = "Nome do sacador incompleto/incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "106", Descricao = "Endereço do sacado insuficiente", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "107", Descricao = "CNPJ/CPF do sacado inválido/incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "108", Descricao = "CNPJ/CPF incompatível c/ o nome do sacado/sacador/avalista", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "109", Descricao = "CNPJ/CPF do sacado incompatível com o tipo de documento", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "110", Descricao = "CNPJ/CPF do sacador incompatível com a espécie", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "111", Descricao = "Título aceito sem a assinatura do sacado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "112", Descricao = "Título aceito rasurado ou rasgado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "113", Descricao = "Título aceito – falta título (ag ced: enviar)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "114", Descricao = "CEP incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "115", Descricao = "Praça de pagamento incompatível com endereço", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "116", Descricao = "Falta número do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "117", Descricao = "Título sem endosso do cedente ou irregular", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "118", Descricao = "Falta data de emissão do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "119", Descricao = "Título aceito: valor por extenso diferente do valor por numérico", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "120", Descricao = "Data de emissão posterior ao vencimento", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "121", Descricao = "Espécie inválida para protesto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "122", Descricao = "CEP do sacado incompatível com a praça de protesto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "123", Descricao = "Falta espécie do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "124", Descricao = "Saldo maior que o valor do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "125", Descricao = "Tipo de endosso inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "126", Descricao = "Devolvido por ordem judicial", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "127", Descricao = "Dados do título não conferem com disquete", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "128", Descricao = "Sacado e Sacador/Avalista são a mesma pessoa", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "129", Descricao = "Corrigir a espécie do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "130", Descricao = "Aguardar um dia útil após o vencimento para protestar", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "131", Descricao = "Data do vencimento rasurada", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "132", Descricao = "Vencimento – extenso não confere com número", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "133", Descricao = "Falta data de vencimento no título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "134", Descricao = "DM/DMI sem comprovante autenticado ou declaração", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "135", Descricao = "Comprovante ilegível para conferência e microfilmagem", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "136", Descricao = "Nome solicitado não confere com emitente ou sacado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "137", Descricao = "Confirmar se são 2 emitentes. Se sim, indicar os dados dos 2", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "138", Descricao = "Endereço do sacado igual ao do sacador ou do portador", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "139", Descricao = "Endereço do apresentante incompleto ou não informado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "140", Descricao = "Rua / Número inexistente no endereço", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "141", Descricao = "Informar a qualidade do endosso (M ou T)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "142", Descricao = "Falta endosso do favorecido para o apresentante", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "143", Descricao = "Data da emissão rasurada", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "144", Descricao = "Protesto de cheque proibido – motivo 20/25/28/30 ou 35", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "145", Descricao = "Falta assinatura do emitente no cheque", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "146", Descricao = "Endereço do emitente no cheque igual ao do banco sacado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "147", Descricao = "Falta o motivo da devolução no cheque ou motivo ilegível", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "148", Descricao = "Falta assinatura do sacador no título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "149", Descricao = "Nome do apresentante não informado/incompleto/incorreto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "150", Descricao = "Erro de preenchimento do título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "151", Descricao = "Título com direito de regresso vencido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "152", Descricao = "Título apresentado em duplicidade", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "153", Descricao = "Título já protestado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "154", Descricao = "Letra de Câmbio vencida – falta aceite do sacado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "155", Descricao = "Título – falta tradução por tradutor público", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "156", Descricao = "Falta declaração de saldo assinada no título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "157", Descricao = "Contrato de Câmbio – falta conta gráfica", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "158", Descricao = "Ausência do Documento Físico", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "159", Descricao = "Sacado Falecido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "160", Descricao = "Sacado Apresentou Quitação do Título", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "161", Descricao = "Título de outra jurisdição territorial", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "162", Descricao = "Título com emissão anterior à concordata do sacado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "163", Descricao = "Sacado consta na lista de falência", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "164", Descricao = "Apresentante não aceita publicação de edital", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "165", Descricao = "Dados do sacador em branco ou inválido", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "166", Descricao = "Título sem autorização para protesto por edital", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "167", Descricao = "Valor divergente entre título e comprovante", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "168", Descricao = "Condomínio não pode ser protestado para fins falimentares", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "169", Descricao = "Vedada a intimação por edital para protesto falimentar", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo { Codigo = "170", Descricao = "Dados do Cedente em branco ou inválido.", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                }
            });
            #endregion

            #region [ 06     - Liquidação normal                                ]
            // Normal settlement. This is the only occurrence mapped to Baixado. No Motivos is
            // assigned here or on 09, 10, 12, 13, 14, 15, 19, 20, 21 or 33, so on those entries
            // the property keeps the default that OcorrenciaBancaria gives it. Code that walks
            // motives for any of those codes must cope with that default rather than expect a
            // filled list.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação normal                                     ",
                StatusTitulo = (StatusDeBoletoEnum.Baixado).To<int>()
            });
            #endregion

            #region [ 09     - Baixado Automaticamente via Arquivo              ]
            // Automatic write-off through the file. It maps to Cancelado, not Baixado, so the
            // table separates removals without payment (09 and 10) from settlements (06 and 15).
            // Logic that treats Cancelado as paid would count these two occurrences as settled.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixado Automaticamente via Arquivo                   ",
                StatusTitulo = (StatusDeBoletoEnum.Cancelado).To<int>()
            });
            #endregion

            #region [ 10     - Baixado conforme instruções da Agência           ]
            // Write-off by branch instruction. It has the same Cancelado status as 09, and the two
            // differ only in code and description. Anything that must tell them apart has to read
            // Codigo, because StatusTitulo is identical.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixado conforme instruções da Agência                ",
                StatusTitulo = (StatusDeBoletoEnum.Cancelado).To<int>()
            });
            #endregion

            #region [ 12     - Abatimento Concedido                             ]
            // Rebate granted. Confirmations of changes to an existing title (12, 13 and 14) all
            // keep it at Confirmado. The changed value itself, such as the rebate amount or the
            // new due date, is not represented in this table; only the resulting status is.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                                  ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 13     - Abatimento Cancelado                             ]
            // Rebate cancelled. It pairs with 12 and maps to the same Confirmado, so the status
            // alone cannot show whether a rebate is currently in force. Only the sequence of codes
            // received can show that.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                  ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 14     - Vencimento Alterado                              ]
            // Due date changed, mapped to Confirmado like 12 and 13. The same change appears as
            // instruction 06 in ObterAcoesDaRemessa and as motive 06 under occurrence 02, both
            // worded as a change of due date.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                   ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 15     - Liquidação em Cartório                           ]
            // Settlement at the notary office. It gets its own BaixaEmCartorio status, distinct
            // from the Baixado of 06, so the two settlement paths can be told apart by status
            // without looking at the occurrence code.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório                                ",
                StatusTitulo = (StatusDeBoletoEnum.BaixaEmCartorio).To<int>()
            });
            #endregion

            #region [ 19     - Confirmação Recebimento Instrução de Protesto    ]
            // Confirmations that protest-related instructions were received (19, 20 and 21) all
            // map to Confirmado. They acknowledge the instruction, so the title keeps the same
            // status it has after a confirmed entry.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirmação Recebimento Instrução de Protesto         ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 20     - Confirmação Recebimento Instrução Sustação de Protesto ]
            // At 54 characters, this is the longest occurrence description, and it has no trailing
            // spaces. The others are right-padded with spaces to line up with it: "Baixa
            // Rejeitada" is 15 characters plus 39 spaces. Equality checks or displays that do not
            // trim will include that padding.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirmação Recebimento Instrução Sustação de Protesto",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 21     - Confirma Recebimento de Instrução de Não Protestar ]
            // Confirms the "do not protest" instruction, which is code 10 in ObterAcoesDaRemessa.
            // Under occurrence 02, however, motive 10 describes a write-off by lapse of time. Like
            // 19 and 20, this occurrence leaves the title Confirmado.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "21",
                Descricao = "Confirma Recebimento de Instrução de Não Protestar    ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            #region [ 24     - Entrada rejeitada por CEP Irregular               ]
            // Entry rejected for an irregular postal code. It has a single motive, "00", whose
            // description ends in one space. Code "00" appears under no other occurrence, so a
            // reason lookup under 24 can only return this entry. The trailing comma after it is
            // accepted by C# collection initializers.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Entrada rejeitada por CEP Irregular                   ",
                StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo { Codigo = "00", Descricao = "CEP inválido ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                }
            });
            #endregion

            #region [ 27     - Baixa Rejeitada                                  ]
            // Write-off rejected. The occurrence and all nine motives map to Rejeitado. The motive
            // descriptions are padded to the width of the 77 entry, the longest in this list.
            // Motive 15 here reads "Carteira/Agência/Conta/nosso número inválidos", while 15 under
            // 03 concerns a due date too close for printed delivery. This is another case where
            // only the parent occurrence gives a code its meaning.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "27",
                Descricao = "Baixa Rejeitada                                       ",
                StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                        {
                            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Código de ocorrência não permitido para a carteira       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Agência/Conta/dígito inválidos                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nosso número inválido                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Carteira inválida                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Carteira/Agência/Conta/nosso número inválidos            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Título com ordem de protesto emitido                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "Movimento para Título não cadastrado                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "77", Descricao = "Transferência para desconto não permitido para a carteira", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                            new OcorrenciaBancariaMotivo { Codigo = "85", Descricao = "Título com pagamento vinculado                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                        }
            });
            #endregion

            #region [ 30     - Alteração de Outros Dados Rejeitados              ]
            // Change of other data rejected; every motive maps to Rejeitado. Some codes mean the
            // same here as under 32 (16, 17, 18, 33, 34), but others do not carry over. Motive 05
            // here is a non-numeric occurrence code, while under 03 it is an invalid movement
            // code. Descriptions should therefore always be read from the parent's own list. The
            // motive texts are padded to the width of motive 31, the longest in this list.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "30",
                Descricao = "Alteração de Outros Dados Rejeitados                  ",
                StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                        {
                            new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Código do Banco inválido                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Código de ocorrência não permitido para a carteira    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Código da ocorrência não numérico                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nosso número inválido                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Característica da cobrança incompatível               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Data de vencimento inválido                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Data de vencimento anterior à data de emissão         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Vencimento fora do prazo de operação                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "24", Descricao = "Data de emissão Inválida                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "Valor do desconto maior/igual ao valor do Título      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Desconto a conceder não confere                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "31", Descricao = "Concessão de desconto já existente (Desconto anterior)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "Valor do abatimento inválido                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "Valor do abatimento maior/igual ao valor do Título    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "38", Descricao = "Prazo para protesto inválido                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "39", Descricao = "Pedido de protesto não permitido para o Título        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Título com ordem de protesto emitido                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "42", Descricao = "Código para baixa/devolução inválido                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "Movimento para Título não cadastrado                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "85", Descricao = "Título com Pagamento Vinculado                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                        }
            });
            #endregion

            #region [ 32     - Instrução Rejeitada                              ]
            // Instruction rejected, with 35 motives, all Rejeitado. Code 02, "Código do registro
            // detalhe inválido", appears only in this list. The list ends with 99, "Outros", which
            // also appears only here. Nothing in the table redirects an unlisted reason to 99; any
            // such fallback has to be applied by whoever reads the table.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "32",
                Descricao = "Instrução Rejeitada                                   ",
                StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                        {
                            new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Código do Banco inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Código do registro detalhe inválido                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Código de ocorrência não permitido para a carteira                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Código de ocorrência não numérico                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Agência/Conta/dígito inválidos                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nosso número inválido                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Carteira inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Características da cobrança incompatíveis                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Data de vencimento inválida                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Data de vencimento anterior à data de emissão                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Vencimento fora do prazo de operação                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Valor do título inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Espécie do Título inválida                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Espécie não permitida para a carteira                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "24", Descricao = "Data de emissão inválida                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "Código de desconto inválido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "Valor do desconto maior/igual ao valor do Título                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Desconto a conceder não confere                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "31", Descricao = "Concessão de desconto - Já existe desconto anterior               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "Valor do abatimento inválido                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "Valor do abatimento maior/igual ao valor do Título                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "36", Descricao = "Concessão abatimento - Já existe abatimento anterior              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "38", Descricao = "Prazo para protesto inválido                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "39", Descricao = "Pedido de protesto não permitido para o Título                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Título com ordem de protesto emitido                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "41", Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "42", Descricao = "Código para baixa/devolução inválido                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Nome do Sacado não informado                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "46", Descricao = "Tipo/número de inscrição do Sacado inválidos                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "47", Descricao = "Endereço do Sacado não informado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "48", Descricao = "CEP Inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "Movimento para Título não cadastrado                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "85", Descricao = "Título com pagamento vinculado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "86", Descricao = "Seu número inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                            new OcorrenciaBancariaMotivo { Codigo = "99", Descricao = "Outros                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                        }
            });
            #endregion

            #region [ 33   - Confirmação Pedido Alteração Outros Dados ]

            // Confirmation of a request to change other data. Its wording matches remittance
            // instruction 31 and rejection occurrence 30. Like the other confirmations, it maps to
            // Confirmado and has no Motivos.
            lista.Add(new OcorrenciaBancaria
            {
                Codigo = "33",
                Descricao = "Confirmação Pedido Alteração Outros Dados             ",
                StatusTitulo = (StatusDeBoletoEnum.Confirmado).To<int>()
            });
            #endregion

            // The list keeps insertion order, so a linear search such as Find or FirstOrDefault
            // walks all 17 occurrences from 02 upward. The first match wins.
            return lista;

        }

        /// <summary>
        /// Maps each document-species code to its full upper-case name. The keys are exactly those
        /// of ObterSiglaEspeciesDeDocumentos: 01–09, 13, 15, 16, 17, 18 and 99, fifteen in each. A
        /// code valid in one table is therefore valid in the other. Adding or removing a species in
        /// only one of them breaks that one-to-one pairing.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Dictionary.Add throws ArgumentException on a key already present, so a duplicated
            // code here would make every call fail instead of overwriting. The default string
            // comparer is ordinal and case-sensitive, so "1" and "01" would be separate keys.
            var dict = new Dictionary<string, string>();

            // Names are right-padded with spaces to 30 characters. "DUPLICATA MERCANTIL" is 19
            // characters plus 11 spaces. Its abbreviation, DM, is stored under the same key "01"
            // in the abbreviation table.
            dict.Add("01", "DUPLICATA MERCANTIL           ");
            dict.Add("02", "NOTA PROMISSÓRIA              ");
            dict.Add("03", "NOTA DE SEGURO                ");
            // The padding is a character count, not a byte count. Names with Ó, Ç, Â or Ã (such as
            // 02, 08, 09 and 17) occupy more than 30 bytes once encoded in UTF-8, while plain
            // names like this one do not.
            dict.Add("04", "MENSALIDADE ESCOLAR           ");
            dict.Add("05", "RECIBO                        ");
            dict.Add("06", "CONTRATO                      ");
            dict.Add("07", "COSSEGUROS                    ");
            // Ç counts as one character in the 30-character width: "DUPLICATA DE SERVIÇO" is 20
            // characters plus 10 spaces.
            dict.Add("08", "DUPLICATA DE SERVIÇO          ");
            dict.Add("09", "LETRA DE CÂMBIO               ");
            // Codes 10, 11, 12 and 14 are not present, so the numbering jumps from 09 to 13 and
            // again to 15. Reading one of those codes with the indexer throws
            // KeyNotFoundException, while TryGetValue returns false.
            dict.Add("13", "NOTA DE DÉBITOS               ");
            dict.Add("15", "DOCUMENTO DE DÍVIDA           ");
            dict.Add("16", "ENCARGOS CONDOMINIAIS         ");
            // The longest name, exactly 30 characters with no trailing space. It sets the width
            // the other names are padded to.
            dict.Add("17", "CONTA DE PRESTAÇÃO DE SERVIÇOS");
            dict.Add("18", "BOLETO DE PROPOSTA            ");
            // "99" is the last key, mapped to DIVERSOS. Keys are strings, so they sort and compare
            // as text, and "99" would not equal an integer 99 converted without leading zeros in
            // other cases, such as "9" for code 09.
            dict.Add("99", "DIVERSOS                      ");

            // A fresh dictionary per call. A Dictionary's enumeration order is not part of its
            // contract, so a caller that lists species in code order should sort by key.
            return dict;

        }

        /// <summary>
        /// Uses the same fifteen keys as ObterEspeciesDeDocumentos, mapped to unpadded
        /// abbreviations. Joining the two tables by key gives pairs such as "17": "CPS" with "CONTA
        /// DE PRESTAÇÃO DE SERVIÇOS", or "06": "CTO" with "CONTRATO".
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Built anew on every call. As in the names table, Add throws on a repeated key, so
            // the two tables can only diverge by having different key sets, not duplicates.
            var dict = new Dictionary<string, string>();

            // Abbreviations are not padded, unlike the names. "DM" is two characters, while its
            // counterpart under "01" is a 30-character padded string.
            dict.Add("01", "DM");
            dict.Add("02", "NP");
            dict.Add("03", "NS");
            dict.Add("04", "ME");
            dict.Add("05", "RC");
            // CTO, CPS (17) and DIV (99) are the only three-letter abbreviations; every other one
            // has two letters. Fixed-width output built from these values needs its own padding.
            dict.Add("06", "CTO");
            dict.Add("07", "CS");
            dict.Add("08", "DS");
            dict.Add("09", "LC");
            // Skips 10–12 and 14 exactly as the names table does, which keeps the two key sets
            // identical.
            dict.Add("13", "ND");
            dict.Add("15", "DD");
            dict.Add("16", "EC");
            dict.Add("17", "CPS");
            dict.Add("18", "BP");
            // DIV closes the table under "99", matching DIVERSOS in the names table.
            dict.Add("99", "DIV");

            // A new instance each call, so a caller may alter the returned dictionary without
            // affecting the next call.
            return dict;
        }


        /// <summary>
        /// Maps remittance instruction codes to descriptions right-padded to 38 characters, the
        /// length of the "02" entry. These codes are numbered independently of the motives under
        /// occurrence 02. Protest is 09 in both, but suspending protest and writing off is 18 here
        /// against 25 there, suspending protest while keeping the title is 19 here against 11
        /// there, and 10 here means do not protest while motive 10 there is a write-off by lapse of
        /// time.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Eleven keys: 01, 02, 04, 05, 06, 08, 09, 10, 18, 19 and 31. Any other code is
            // absent, and reading one with the indexer throws KeyNotFoundException.
            var dict = new Dictionary<string, string>();
            // Shares its code and "Remessa" wording with motive 01 under occurrence 02. That
            // motive maps to Confirmado.
            dict.Add("01", "Remessa                               ");
            // The write-off request. Under occurrence 02, motive 02, "Pedido de Baixa", maps to
            // Cancelado. Occurrence 27 is the one described as a rejected write-off.
            dict.Add("02", "Pedido de baixa (execução de garantia)");
            // Codes 04 and 05 share wording with motives 04 and 05 under occurrence 02 and with
            // return occurrences 12 and 13. All of those map to Confirmado.
            dict.Add("04", "Concessão de abatimento               ");
            dict.Add("05", "Cancelamento de abatimento concedido  ");
            dict.Add("06", "Alteração de vencimento               ");
            // Changing the "seu número" is 08 here, but under occurrence 02 the confirmation
            // motive for the same change is 22, mapped to NaoAlterar. The codes of the two tables
            // cannot be used interchangeably.
            dict.Add("08", "Alteração de seu número               ");
            dict.Add("09", "Pedido de protesto                    ");
            // Matches return occurrence 21, which confirms a do-not-protest instruction. Under
            // occurrence 02, however, the motive with this same code 10 describes a write-off by
            // lapse of time and maps to Cancelado.
            dict.Add("10", "Não Protestar                         ");
            // Codes 18 and 19 both suspend a protest. 18 also writes the title off and 19 keeps
            // it, matching motives 25 (Cancelado) and 11 (NaoAlterar) under occurrence 02.
            dict.Add("18", "Sustar protesto e baixar Título       ");
            dict.Add("19", "Sustar protesto e manter em carteira  ");
            // Change of other data. Return occurrences 30 (rejected) and 33 (confirmed) use the
            // same "outros dados" wording, while 31 appears as a motive code under 30 and 32 with
            // an unrelated discount meaning.
            dict.Add("31", "Alteração de outros dados             ");

            // Returns the freshly built dictionary. Nothing is cached between calls, so each call
            // allocates the eleven entries again.
            return dict;
        }

    }
}
