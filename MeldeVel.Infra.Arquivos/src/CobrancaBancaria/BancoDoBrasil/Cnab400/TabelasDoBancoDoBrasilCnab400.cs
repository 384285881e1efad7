/*
 * Builds the lookup tables that turn bank codes from a collection file into descriptions and
 * boleto statuses, plus the codes used when building a remittance. The return-occurrence method
 * yields a list in which each two-digit occurrence code carries a description, a status stored as
 * an int, and sometimes a nested list of reason codes. The other three methods yield plain
 * code-to-text dictionaries: document types by full name, the same document types by abbreviation,
 * and remittance commands. No state is shared and no call order is needed, because every method
 * builds its table from literals on each call.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400
{
    /// <summary>
    /// Holds no fields, so any two instances give equal tables. Each override allocates a new
    /// collection per call, so a caller may add to or remove from what it receives without changing
    /// what the next call returns. The price is that every call rebuilds every object, including
    /// the long nested reason lists, so callers that look codes up in a loop are better off
    /// fetching a table once and keeping it.
    /// </summary>
    public class TabelasDoBancoDoBrasilCnab400 : TabelasDoBanco
    {
        /// <summary>
        /// Returns one entry per return-occurrence code in ascending text order. Being a List and
        /// not a keyed dictionary, finding a code means a linear search on Codigo, and a duplicate
        /// code would be accepted silently, with a first-match search returning the earlier entry.
        /// Status groups that follow from the literals: "05" to "08" map to Baixado, "09" and "10"
        /// to Cancelado, "15" to BaixaEmCartorio, "96" to "98" to DespesaCartorio, "85" and "86" to
        /// NaoAlterar, and "03", "28" and "44" to Rejeitado; every other code maps to Confirmado.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Reason codes are scoped to their parent occurrence and are not global. For example,
            // reason "61" under occurrence "02" reads "Registrado com QR Code Pix" with status
            // Confirmado, while reason "61" under occurrence "03" reads as a boleto already sent
            // for protest with status Rejeitado, and "61" also exists as a top-level occurrence. A
            // lookup therefore has to find the occurrence first and search its Motivos second.
            // Occurrences written without a Motivos initializer leave that property at whatever
            // OcorrenciaBancaria gives it by default, so a caller cannot assume a list is present.
            var ocorrenciaBancarias = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // Codes are two-character strings with a leading zero, so a search has to
                    // compare "02" as text. An integer 2 or an unpadded "2" read from a file would
                    // not match. The Descricao values keep their trailing spaces, so a caller that
                    // displays or compares them sees the padding unless it trims them.
                    // StatusTitulo is the enum member converted through the To<int> extension,
                    // which means it is compared as a number and not as the enum type.
                    Codigo = "02",
                    Descricao =
                        "Confirmação de Entrada de Boleto                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        { new OcorrenciaBancariaMotivo { Codigo = "61", Descricao="Registrado com QR Code Pix                                                    ", StatusTitulo  = StatusDeBoletoEnum.Confirmado.To<int>() } },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "03",
                    Descricao =
                        "Comando recusado (Motivo indicado na posição 087/088)                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        { new OcorrenciaBancariaMotivo { Codigo = "01", Descricao="identificação inválida                                                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "02", Descricao="variação da carteira inválida                                                 ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "03", Descricao="valor dos juros por um dia inválido                                           ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "04", Descricao="valor do desconto inválido                                                    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "05", Descricao="espécie de boleto inválida para carteira/variação                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "06", Descricao="espécie de valor invariável inválido                                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "07", Descricao="prefixo da agência usuária inválido                                           ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "08", Descricao="valor do boleto/apólice inválido                                              ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "09", Descricao="data de vencimento inválida                                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "10", Descricao="fora do prazo/só admissível na carteira                                       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "11", Descricao="inexistência de margem para desconto                                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "12", Descricao="o banco não tem agência na praça do sacado                                    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "13", Descricao="razões cadastrais                                                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "14", Descricao="sacado interligado com o sacador                                              ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "15", Descricao="Titulo sacado contra órgão do Poder Público                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "16", Descricao="Titulo preenchido de forma irregular                                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "17", Descricao="Titulo rasurado                                                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "18", Descricao="Endereço do sacado não localizado ou incompleto                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "19", Descricao="Código do cedente inválido                                                    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "20", Descricao="Nome/endereço do cliente não informado (ECT)                                  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "21", Descricao="Carteira inválida                                                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "22", Descricao="Quantidade de valor variável inválida                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "23", Descricao="Faixa nosso-numero excedida                                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "24", Descricao="Valor do abatimento inválido                                                  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "25", Descricao="Novo número do boleto dado pelo cedente inválido (Seu número)                 ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "26", Descricao="Valor do IOF de seguro inválido                                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "27", Descricao="Nome do sacado/cedente inválido                                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "28", Descricao="Data do novo vencimento inválida                                              ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "29", Descricao="Endereço não informado                                                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "30", Descricao="Registro de boleto já liquidado (carteira 17-tipo 4)                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "31", Descricao="Numero do borderô inválido                                                    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "32", Descricao="Nome da pessoa autorizada inválido                                            ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "33", Descricao="Nosso número já existente                                                     ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "34", Descricao="Numero da prestação do contrato inválido                                      ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "35", Descricao="percentual de desconto inválido                                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "36", Descricao="Dias para fichamento de protesto inválido                                     ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "37", Descricao="Data de emissão do boleto inválida                                            ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "38", Descricao="Data do vencimento anterior à data da emissão do boleto                       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "39", Descricao="Comando de alteração indevido para a carteira                                 ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "40", Descricao="Tipo de moeda inválido                                                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "41", Descricao="Abatimento não permitido                                                      ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "42", Descricao="CEP/UF inválido/não compatíveis (ECT)                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "43", Descricao="Código de unidade variável incompatível com a data de emissão do boleto       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "44", Descricao="Dados para débito ao sacado inválidos                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "45", Descricao="Carteira/variação encerrada                                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "46", Descricao="Convenio encerrado                                                            ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "47", Descricao="Titulo tem valor diverso do informado                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "48", Descricao="Motivo de baixa invalido para a carteira                                      ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "49", Descricao="Abatimento a cancelar não consta do boleto                                    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "50", Descricao="Comando incompatível com a carteira                                           ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "51", Descricao="Código do convenente invalido                                                 ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "52", Descricao="Abatimento igual ou maior que o valor do titulo                               ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "53", Descricao="Titulo já se encontra na situação pretendida                                  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "54", Descricao="Titulo fora do prazo admitido para a conta 1                                  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "55", Descricao="Novo vencimento fora dos limites da carteira                                  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "56", Descricao="Titulo não pertence ao convenente                                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "57", Descricao="Variação incompatível com a carteira                                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "58", Descricao="Impossível a variação única para a carteira indicada                          ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "59", Descricao="Titulo vencido em transferência para a carteira 51                            ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "60", Descricao="Titulo com prazo superior a 179 dias em variação única para carteira 51       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "61", Descricao="Titulo já foi fichado para protesto                                           ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "62", Descricao="Alteração da situação de débito inválida para o código de responsabilidade    ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "63", Descricao="DV do nosso número inválido                                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "64", Descricao="Titulo não passível de débito/baixa – situação anormal                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "65", Descricao="Titulo com ordem de não protestar – não pode ser encaminhado a cartório       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "66", Descricao="Número do documento do sacado (CNPJ/CPF) inválido                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "67", Descricao="Titulo/carne rejeitado                                                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "69", Descricao="Valor/Percentual de Juros Inválido                                            ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "70", Descricao="Boleto já se encontra isento de juros                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "71", Descricao="Código de Juros Inválido                                                      ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "72", Descricao="Prefixo da Ag. cobradora inválido                                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "73", Descricao="Numero do controle do participante inválido                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "74", Descricao="Cliente não cadastrado no CIOPE (Desconto/Vendor)                             ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "75", Descricao="Qtde. de dias do prazo limite p/ recebimento de boleto vencido inválido       ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "76", Descricao="Titulo excluído automaticamente por decurso de prazo CIOPE (Desconto/Vendor)  ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "77", Descricao="Titulo vencido transferido para a conta 1 – Carteira vinculada                ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "80", Descricao="Nosso numero inválido                                                         ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "81", Descricao="Data para concessão do desconto inválida.                                     ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "82", Descricao="CEP do sacado inválido                                                        ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "83", Descricao="Carteira/variação não localizada no cedente                                   ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "84", Descricao="Titulo não localizado na existência                                           ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "85", Descricao="Recusa do Comando “41” – Parâmetro de Liquidação Parcial.                     ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "99", Descricao="Outros motivos                                                                ", StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() } },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao =
                        "Liquidado sem registro (carteira 17-tipo4)                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao =
                        "Liquidação Normal                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "07",
                    Descricao =
                        "Liquidação por Conta/Parcial                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "08",
                    Descricao =
                        "Liquidação por Saldo                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao =
                        "Baixa de Titulo                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        { new OcorrenciaBancariaMotivo { Codigo = "00", Descricao="solicitada pelo cliente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "15", Descricao="protestado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "18", Descricao="por alteração da carteira               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "19", Descricao="débito automático                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "31", Descricao="liquidado anteriormente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "32", Descricao="habilitado em processo                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "33", Descricao="incobrável por nosso intermédio         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "34", Descricao="transferido para créditos em liquidação ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "46", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "47", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "51", Descricao="acerto                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "90", Descricao="baixa automática                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao =
                        "Baixa Solicitada                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                        Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        { new OcorrenciaBancariaMotivo { Codigo = "00", Descricao="solicitada pelo cliente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "15", Descricao="protestado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "18", Descricao="por alteração da carteira               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "19", Descricao="débito automático                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "31", Descricao="liquidado anteriormente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "32", Descricao="habilitado em processo                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "33", Descricao="incobrável por nosso intermédio         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "34", Descricao="transferido para créditos em liquidação ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "46", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "47", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "51", Descricao="acerto                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "90", Descricao="baixa automática                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "11",
                    Descricao =
                        "Boletos em Ser (constara somente do arquivo de existência de cobrança          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao =
                        "Abatimento Concedido                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "13",
                    Descricao =
                        "Abatimento Cancelado                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "14",
                    Descricao =
                        "Alteração de Vencimento do boleto                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()

                },
                new OcorrenciaBancaria
                {
                    Codigo = "15",
                    Descricao =
                        "Liquidação em Cartório                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "16",
                    Descricao =
                        "Confirmação de alteração de juros de mora                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "19",
                    Descricao =
                        "Confirmação de recebimento de instruções para protesto                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "20",
                    Descricao =
                        "Débito em Conta                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                     Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        { new OcorrenciaBancariaMotivo { Codigo = "00", Descricao="solicitada pelo cliente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "15", Descricao="protestado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "18", Descricao="por alteração da carteira               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "19", Descricao="débito automático                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "31", Descricao="liquidado anteriormente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "32", Descricao="habilitado em processo                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "33", Descricao="incobrável por nosso intermédio         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "34", Descricao="transferido para créditos em liquidação ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "46", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "47", Descricao="por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "51", Descricao="acerto                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                        { new OcorrenciaBancariaMotivo { Codigo = "90", Descricao="baixa automática                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "21",
                    Descricao =
                        "Alteração do Nome do Sacado                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "22",
                    Descricao =
                        "Alteração do Endereço do Sacado                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "23",
                    Descricao =
                        "Indicação de encaminhamento a cartório                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "24",
                    Descricao =
                        "Sustar Protesto                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "25",
                    Descricao =
                        "Dispensar Juros de mora                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "26",
                    Descricao =
                        "Alteração do número do boleto dado pelo Cedente (Seu número) – 10 e 15 posições",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "28",
                    Descricao =
                        "Manutenção de titulo vencido                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "31",
                    Descricao =
                        "Conceder desconto                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "32",
                    Descricao =
                        "Não conceder desconto                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "33",
                    Descricao =
                        "Retificar desconto                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "34",
                    Descricao =
                        "Alterar data para desconto                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "35",
                    Descricao =
                        "Cobrar Multa                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "36",
                    Descricao =
                        "Dispensar Multa                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "37",
                    Descricao =
                        "Dispensar Indexador                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "38",
                    Descricao =
                        "Dispensar prazo limite para recebimento                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "39",
                    Descricao =
                        "Alterar prazo limite para recebimento                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "41",
                    Descricao =
                        "Alteração do número do controle do participante (25 posições)                  ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "42",
                    Descricao =
                        "Alteração do número do documento do sacado (CNPJ/CPF)                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "44",
                    Descricao =
                        "Boleto pago com cheque devolvido                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "46",
                    Descricao =
                        "Boleto pago com cheque, aguardando compensação                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "61",
                    Descricao =
                        "Registrado QR Code Pix                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "72",
                    Descricao =
                        "Alteração de tipo de cobrança (específico para boletos das carteiras 11 e 17)  ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "73",
                    Descricao =
                        "Confirmação de Instrução de Parâmetro de Pagamento Parcial                     ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "85",
                    Descricao =
                        "Inclusão de Negativação                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "86",
                    Descricao =
                        "Exclusão de Negativação                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "96",
                    Descricao =
                        "Despesas de Protesto                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.DespesaCartorio.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "97",
                    Descricao =
                        "Despesas de Sustação de Protesto                                               ",
                    StatusTitulo = StatusDeBoletoEnum.DespesaCartorio.To<int>()
                },
                 new OcorrenciaBancaria
                {
                    Codigo = "98",
                    Descricao =
                        "Débito de Custas Antecipada                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.DespesaCartorio.To<int>()
                },
            };

            // Hands the caller the list built in this call, with no caching. Under occurrence "03"
            // the rejection reasons run from "01" to "99" but skip "68", "78", "79" and "86" to
            // "98". Occurrences "09", "10" and "20" each receive their own list of the same twelve
            // reasons, from "00" to "90". Because those are separate objects, editing one of them
            // at run time does not touch the other two.
            return ocorrenciaBancarias;
        }
        /// <summary>
        /// Maps document-type codes to full names padded with trailing spaces. The codes are not
        /// contiguous ("04", "06", "07" and others are absent), so reading a code that is not
        /// listed through the indexer throws KeyNotFoundException, and TryGetValue is the way to
        /// handle codes that are not in the table.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The key set here must stay the same as the one in ObterSiglaEspeciesDeDocumentos.
            // Both tables hold the same thirteen codes, so a code found in one resolves in the
            // other. For example, "10" gives the full name "Cheque" here and the abbreviation "CH"
            // there. Adding a code to only one of the two breaks that pairing. A repeated key in
            // this initializer throws ArgumentException when the method runs, not when it
            // compiles.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata Mercantil       " },
                { "02", "Nota Promissória          " },
                { "03", "Nota de Seguro            " },
                { "05", "Recibo                    " },
                { "08", "Letra de Câmbio           " },
                { "09", "Warrant                   " },
                { "10", "Cheque                    " },
                { "12", "Duplicata de Serviço      " },
                { "13", "Nota de Débito            " },
                { "15", "Apólice de Seguro         " },
                { "25", "Dívida Ativa da União     " },
                { "26", "Dívida Ativa de Estado    " },
                { "27", "Dívida Ativa de Município " },

            };
        }
        /// <summary>
        /// Gives short abbreviations, without padding, for the same document-type codes used in
        /// ObterEspeciesDeDocumentos. For example, "01" maps to "DM" and "27" maps to "DAM". The
        /// abbreviations range from two to three characters, so any fixed-width field filled from
        /// this table has to allow for three.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // A new dictionary on every call, using the default string comparer, so key matching
            // is ordinal and case-sensitive. For two-digit numeric codes that only means the
            // leading zero has to be present. Duplicate keys in the initializer would throw at run
            // time on the first call.
            return new Dictionary<string, string>
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "05", "REC" },
                { "08", "LC" },
                { "09", "WAR" },
                { "10", "CH" },
                { "12", "DS" },
                { "13", "ND" },
                { "15", "AS" },
                { "25", "DAU" },
                { "26", "DAE" },
                { "27", "DAM" },

            };
        }

        /// <summary>
        /// Maps remittance command codes to padded descriptions and holds 26 entries: "01" to "12",
        /// "16", "31" to "40", "61", "85" and "86". These codes belong to outgoing commands and do
        /// not share meanings with the return occurrences in OcorrenciaBancarias. For example,
        /// remittance "09" is a protest instruction, while return occurrence "09" is "Baixa de
        /// Titulo". Some codes do line up, such as "31" to "39", "85" and "86", but the two tables
        /// cannot be treated as one mapping.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Built fresh on each call, like the other tables. A code that is not listed, such as
            // "13" or "41", is not a key, so indexer access throws KeyNotFoundException, while
            // TryGetValue returns false and gives a null description.
            return new Dictionary<string, string>
            {
                { "01", "Registro de títulos                                  " },
                { "02", "Solicitação de baixa                                 " },
                { "03", "Pedido de débito em conta                            " },
                { "04", "Concessão de abatimento                              " },
                { "05", "Cancelamento de abatimento                           " },
                { "06", "Alteração de vencimento de título                    " },
                { "07", "Alteração do número de controle do participante      " },
                { "08", "Alteração do número do titulo dado pelo Beneficiário " },
                { "09", "Instrução para protestar                             " },
                { "10", "Instrução para sustar protesto                       " },
                { "11", "Instrução para dispensar juros                       " },
                { "12", "Alteração de nome e endereço do Pagador              " },
                { "16", "Alterar Juros de Mora                                " },
                { "31", "Conceder desconto                                    " },
                { "32", "Não conceder desconto                                " },
                { "33", "Retificar dados da concessão de desconto             " },
                { "34", "Alterar data para concessão de desconto              " },
                { "35", "Cobrar multa                                         " },
                { "36", "Dispensar multa                                      " },
                { "37", "Dispensar indexador                                  " },
                { "38", "Dispensar prazo limite de recebimento                " },
                { "39", "Alterar prazo limite de recebimento                  " },
                { "40", "Alterar modalidade (Vide Observações)                " },
                { "61", "Registrar QR Code Pix                                " },
                { "85", "Inclusão de Negativação Sem Protesto                 " },
                { "86", "Exclusão de Negativação Sem Protesto                 " },
            };
        }
    }
}
