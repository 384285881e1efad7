/*
 * Supplies fixed lookup tables that turn this bank's two-character codes into descriptions and
 * slip statuses. OcorrenciaBancarias builds one OcorrenciaBancaria per return occurrence code.
 * Each entry has a padded description and a StatusTitulo taken from StatusDeBoletoEnum through
 * To<int>(). Codes 02, 03, 06 and 17 also carry a nested list of reasons, each with a status of
 * its own. The two document-type methods return dictionaries keyed by the same codes, one giving
 * names and one giving abbreviations, and ObterAcoesDaRemessa returns the remittance instruction
 * codes. The class has no fields, and every method builds its result anew, so the methods can be
 * called in any order.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400
{
    /// <summary>
    /// Holds the lookup tables for this bank's 400-column collection layout. It maps return-file
    /// occurrence codes, and their reason codes, to a slip status, and lists document types and
    /// remittance instructions. All codes are kept as two-character strings with leading zeros.
    /// </summary>
    public class TabelasDoBancoPineCob400 : TabelasDoBanco
    {
        #region Métodos Ocorrencias Bancarias E Motivos

        /// <summary>
        /// Builds the list of return occurrences afresh on each call. Occurrence codes are not
        /// contiguous (for example 04, 05, 07, 08 and 26 are absent), so a code that is not listed
        /// has no entry. Occurrences without a Motivos list leave that property at whatever the
        /// type's initializer sets, so code that reads Motivos should allow it to be empty or null.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Entries are added in ascending code order. Each Codigo appears only once at this
            // level.
            var lista = new List<OcorrenciaBancaria>();

            #region 02

            // Occurrence descriptions are padded with trailing spaces to 54 characters, the length
            // of the longest one (code 20).
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                    ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
              {
                  new OcorrenciaBancariaMotivo
                  {
                      // Every reason under occurrence 02 sets Rejeitado, while the occurrence
                      // itself sets Confirmado. The reason's status is kept separate from the
                      // occurrence's status, so both values reach the caller.
                      Codigo = "01",
                      Descricao = "Código do Banco Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "02",
                      Descricao = "Código do Registro Detalhe Inválido                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "03",
                      Descricao = "Código do Segmento Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "04",
                      Descricao = "Código de Movimento Não Permitido para Carteira                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "05",
                      Descricao = "Código de Movimento Inválido                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "06",
                      Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "07",
                      Descricao = "Agência/Conta/DV Inválido                                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "08",
                      Descricao = "Nosso Número Inválido                                                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "09",
                      Descricao = "Nosso Número Duplicado                                                             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "10",
                      Descricao = "Carteira Inválida                                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "11",
                      Descricao = "Forma de Cadastramento do Título Inválido                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "12",
                      Descricao = "Tipo de Documento Inválido                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "13",
                      Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "14",
                      Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "15",
                      Descricao = "Características da Cobrança Incompatíveis                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "16",
                      Descricao = "Data de Vencimento Inválida                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "17",
                      Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "18",
                      Descricao = "Vencimento fora do prazo da operação da Operação                                   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "19",
                      Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "20",
                      Descricao = "Valor do Título Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "21",
                      Descricao = "Espécie do Título Inválida                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "22",
                      Descricao = "Espécie do Título Não permitida para a carteira                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "23",
                      Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "24",
                      Descricao = "Data da Emissão Inválida                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "25",
                      Descricao = "Data da Emissão porteior da data de entrada                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "26",
                      Descricao = "Código de Juros de Mora Inválido                                                   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "27",
                      Descricao = "Valor/taxa de Juros de Mora Inválido                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "28",
                      Descricao = "Código do Desconto Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "29",
                      Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "30",
                      Descricao = "Desconto a conceder não confere                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "31",
                      Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "32",
                      Descricao = "Valor do IOF Inválido                                                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "33",
                      Descricao = "Valor do Abatimento Inválido                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "34",
                      Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "36",
                      Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "37",
                      Descricao = "Código para Protesto Inválido                                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "38",
                      Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "39",
                      Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "40",
                      Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "41",
                      Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "42",
                      Descricao = "Código para Baixa/Devolução Inválido                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "43",
                      Descricao = "Prazo para Baixa/Devolução Inválido                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "44",
                      Descricao = "Código da Moeda Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "45",
                      Descricao = "Nome do Pagador Não Informado                                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "46",
                      Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "47",
                      Descricao = "Endereço do Pagador Não Informado                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "48",
                      Descricao = "CEP Inválido                                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "50",
                      Descricao = "CEP Referente a um Banco Correspondente                                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "53",
                      Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "54",
                      Descricao = "Pagadorr/Avalista Não Informado                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "57",
                      Descricao = "Código da Multa Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "58",
                      Descricao = "Data da Multa Inválida                                                             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "60",
                      Descricao = "Movimento para Título Não Cadastrado                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "63",
                      Descricao = "Entrada para Título já Cadastrado                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "68",
                      Descricao = "Débito Automático Agendado                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "69",
                      Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "70",
                      Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "71",
                      Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "72",
                      Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "73",
                      Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "74",
                      Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "75",
                      Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "76",
                      Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "77",
                      Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "79",
                      Descricao = "Data Juros de Mora Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "80",
                      Descricao = "Data do Desconto Inválida                                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "81",
                      Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "82",
                      Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "83",
                      Descricao = "Limite Excedido                                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "84",
                      Descricao = "Número Autorização Inexistente                                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "85",
                      Descricao = "Título com Pagamento Vinculado                                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "86",
                      Descricao = "Seu Número Inválido                                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  }
              }
            });

            #endregion

            #region 03

            // Maps to Rejeitado, and every reason under it also maps to Rejeitado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                     ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
              {
                  new OcorrenciaBancariaMotivo
                  {
                      // This reason list repeats the one under occurrence 02 entry for entry, with
                      // the same codes and descriptions. A change to one list is not carried to
                      // the other.
                      Codigo = "01",
                      Descricao = "Código do Banco Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "02",
                      Descricao = "Código do Registro Detalhe Inválido                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "03",
                      Descricao = "Código do Segmento Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "04",
                      Descricao = "Código de Movimento Não Permitido para Carteira                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "05",
                      Descricao = "Código de Movimento Inválido                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "06",
                      Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "07",
                      Descricao = "Agência/Conta/DV Inválido                                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "08",
                      Descricao = "Nosso Número Inválido                                                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "09",
                      Descricao = "Nosso Número Duplicado                                                             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "10",
                      Descricao = "Carteira Inválida                                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "11",
                      Descricao = "Forma de Cadastramento do Título Inválido                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "12",
                      Descricao = "Tipo de Documento Inválido                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "13",
                      Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "14",
                      Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "15",
                      Descricao = "Características da Cobrança Incompatíveis                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "16",
                      Descricao = "Data de Vencimento Inválida                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "17",
                      Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "18",
                      Descricao = "Vencimento fora do prazo da operação da Operação                                   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "19",
                      Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "20",
                      Descricao = "Valor do Título Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "21",
                      Descricao = "Espécie do Título Inválida                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "22",
                      Descricao = "Espécie do Título Não permitida para a carteira                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "23",
                      Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "24",
                      Descricao = "Data da Emissão Inválida                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "25",
                      Descricao = "Data da Emissão porteior da data de entrada                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "26",
                      Descricao = "Código de Juros de Mora Inválido                                                   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "27",
                      Descricao = "Valor/taxa de Juros de Mora Inválido                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "28",
                      Descricao = "Código do Desconto Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "29",
                      Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "30",
                      Descricao = "Desconto a conceder não confere                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "31",
                      Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "32",
                      Descricao = "Valor do IOF Inválido                                                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "33",
                      Descricao = "Valor do Abatimento Inválido                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "34",
                      Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "36",
                      Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "37",
                      Descricao = "Código para Protesto Inválido                                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "38",
                      Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "39",
                      Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "40",
                      Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "41",
                      Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "42",
                      Descricao = "Código para Baixa/Devolução Inválido                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "43",
                      Descricao = "Prazo para Baixa/Devolução Inválido                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "44",
                      Descricao = "Código da Moeda Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "45",
                      Descricao = "Nome do Pagador Não Informado                                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "46",
                      Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "47",
                      Descricao = "Endereço do Pagador Não Informado                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "48",
                      Descricao = "CEP Inválido                                                                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "50",
                      Descricao = "CEP Referente a um Banco Correspondente                                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "53",
                      Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "54",
                      Descricao = "Pagadorr/Avalista Não Informado                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "57",
                      Descricao = "Código da Multa Inválido                                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "58",
                      Descricao = "Data da Multa Inválida                                                             ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "60",
                      Descricao = "Movimento para Título Não Cadastrado                                               ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "63",
                      Descricao = "Entrada para Título já Cadastrado                                                  ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "68",
                      Descricao = "Débito Automático Agendado                                                         ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "69",
                      Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "70",
                      Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "71",
                      Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "72",
                      Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "73",
                      Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "74",
                      Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "75",
                      Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "76",
                      Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "77",
                      Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "79",
                      Descricao = "Data Juros de Mora Inválido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "80",
                      Descricao = "Data do Desconto Inválida                                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "81",
                      Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "82",
                      Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "83",
                      Descricao = "Limite Excedido                                                                    ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "84",
                      Descricao = "Número Autorização Inexistente                                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "85",
                      Descricao = "Título com Pagamento Vinculado                                                     ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "86",
                      Descricao = "Seu Número Inválido                                                                ",
                      StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                  }
              }
            });

            #endregion

            #region 06

            // A normal settlement marks the slip Baixado, and each of its reasons marks it Baixado
            // as well.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "06",
                Descricao = "Liquidação normal                                     ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
              {
                  new OcorrenciaBancariaMotivo
                  {
                      // Occurrence 06 lists only three reasons: 03, 04 and 08. A reason code such
                      // as "01", which does exist under 02 and 03, finds no match under 06. Reason
                      // codes are unique within one list but not across lists, so "03" here means
                      // cash settlement at the counter, while "03" under 02 is an invalid segment
                      // code. A reason lookup therefore has to start from the occurrence found
                      // first. These descriptions are padded to 41 characters, the length of this
                      // first one, which is a different width from the reasons under 02 and 03.
                      // Code that compares Descricao must trim the spaces or include them.
                      Codigo = "03",
                      Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "04",
                      Descricao = "Compensação Eletrônica                   ",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "08",
                      Descricao = "Em Cartório                              ",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  }
              }
            });

            #endregion

            #region 09

            // Automatic write-off and write-off on the branch's instruction (code 10) both map to
            // Cancelado rather than Baixado. This keeps them apart from a paid slip.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "09",
                Descricao = "Baixado Automat. via Arquivo                          ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            #endregion

            #region 10

            // Neither 10 nor 09 has reasons, so the status for this code comes from this one
            // field. Example: a lookup for "10" returns a single entry whose StatusTitulo is the
            // value To<int>() gives for Cancelado. That is the same value 09 gives, and a caller
            // that works only from StatusTitulo cannot tell the two apart without also reading
            // Codigo. With 09 and 10, the table has two Cancelado entries in total. The padded
            // description keeps the shared 54-character width, so it lines up with every other
            // occurrence description in a fixed-width display.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "10",
                Descricao = "Baixado conforme instruções da Agência                ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            #endregion

            #region 11

            // Maps to Confirmado, as the description reports a pending slip.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "11",
                Descricao = "Em Ser - Arquivo de Títulos pendentes                 ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 12

            // Abatement granted and abatement cancelled (code 13) both map to Confirmado. Neither
            // changes whether the slip is registered.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 13

            // Codes 12 and 13 are the table's return codes for a granted abatement and a cancelled
            // one. The remittance instructions with matching descriptions in ObterAcoesDaRemessa
            // use different codes, 04 and 05. The two tables are keyed on separate code sets, so a
            // code taken from one must not be looked up in the other. Example: return code "13"
            // read as a remittance code finds nothing, and remittance code "05" looked up here
            // finds nothing either, because 05 is one of the gaps in this list. Neither entry has
            // reasons, so its status is Confirmado in every case.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 14

            // A change of due date keeps the slip Confirmado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                   ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 15

            // Settlement at the notary's office has its own status, BaixaEmCartorio, instead of
            // Baixado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório                                ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
            });

            #endregion

            #region 16

            // NaoAlterar asks that the slip's current status be kept for this occurrence.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "16",
                Descricao = "Título Pago em Cheque – Vinculado                     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            #endregion

            #region 17

            // Settlement after write-off, or of a slip that was never registered, maps to
            // Rejeitado at occurrence level.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "17",
                Descricao = "Liquidação após baixa ou Título não registrado        ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
              {
                  new OcorrenciaBancariaMotivo
                  {
                      // The reasons here repeat the three reasons listed under occurrence 06.
                      // Each reason sets Baixado, while the occurrence itself
                      // sets Rejeitado, so the status a slip ends with depends on whether a reason
                      // is applied.
                      Codigo = "03",
                      Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "04",
                      Descricao = "Compensação Eletrônica                   ",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "08",
                      Descricao = "Em Cartório                              ",
                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                  }
              }
            });

            #endregion

            #region 18

            // Codes 18 to 74 from here on map to Rejeitado unless noted otherwise. Confirmations
            // such as 19, 20, 25, 33 and 73 map to Confirmado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "18",
                Descricao = "Acerto de Depositária                                 ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 19

            // With this entry, Confirmado occurs eleven times in the list: 02, 11, 12, 13, 14, 19,
            // 20, 23, 25, 33 and 73. A slip reported with any of these codes ends up with the same
            // integer status. Only Codigo or Descricao distinguishes, for example, an accepted
            // protest instruction from a due-date change. The description is shortened ("Receb.
            // Inst.") and then padded, so it stays within the shared 54-character width. Adding a
            // longer description would change the width the padding comment describes, because
            // that width is set by the longest entry.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "19",
                Descricao = "Confirmação Receb. Inst. de Protesto                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 20

            // This description is exactly 54 characters long, so it needs no trailing spaces. Any
            // longer description added to the list would no longer match the width the other
            // entries are padded to. Counting it out: "Confirmação" has 11 letters, "Recebimento"
            // 11, "Instrução" 9, "de" 2, "Sustação" 8 and "Protesto" 8, which totals 49, plus 5
            // spaces between the six words, giving 54. The entry has no reasons and sets
            // Confirmado. The protest-related codes 19, 20 and 25 all map to that same status, and
            // only their codes tell them apart.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "20",
                Descricao = "Confirmação Recebimento Instrução Sustação de Protesto",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 21

            // The description matches remittance instruction 07, "Alteração do controle do
            // participante", in ObterAcoesDaRemessa, but the return code is 21, not 07. A caller
            // has to keep the request code and the return code in separate lookups. This entry
            // sets Rejeitado and has no reasons, so the StatusTitulo a caller reads is Rejeitado's
            // To<int>() value whenever code 21 is found. It is one of eighteen occurrence codes in
            // this method that map to Rejeitado, so the status alone cannot tell this adjustment
            // apart from an entry rejection such as 03 or 24.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "21",
                Descricao = "Acerto do Controle do Participante                    ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 22

            // Sets Rejeitado with no reasons. A similar wording, "Título com Pagamento Vinculado",
            // appears as reason 85 under 02 and 03. That is a reason code, reached only through
            // those occurrences' Motivos lists, while 22 here is an occurrence code in the
            // top-level list. The same words at two levels do not make one entry, and a change to
            // one is not carried to the other. Like every entry from 18 onwards, it is added in
            // ascending code order, so position in the returned list follows code order.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "22",
                Descricao = "Título Com Pagamento Cancelado                        ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 23

            // Entry of the slip at the notary's office maps to Confirmado, unlike settlement there
            // (code 15), which uses BaixaEmCartorio.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "23",
                Descricao = "Entrada do Título em Cartório                         ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 24

            // The reason lists under 02 and 03 also hold postal-code problems, as reasons 48 ("CEP
            // Inválido") and 50. This entry, by contrast, carries the CEP problem at occurrence
            // level and has no reasons of its own. Its status therefore comes only from the
            // occurrence field, Rejeitado. Example: code "24" gives Rejeitado with an empty or
            // default Motivos, while code "03" with reason "48" gives Rejeitado at both levels. A
            // caller reading statuses gets the same value either way but must look in different
            // places for the detail.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "24",
                Descricao = "Entrada rejeitada por CEP Irregular                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 25

            // Remittance instruction 03 in ObterAcoesDaRemessa is "Pedido de Protesto Falimentar",
            // while its confirmation here is return code 25. Return code 03 in this list means
            // "Entrada Rejeitada". Example of mixing the tables: reading remittance code "03"
            // against this list finds the rejected-entry occurrence, with Rejeitado and its long
            // reason list, instead of this Confirmado entry. Code 26 has no entry, so after 25 the
            // next code in the list is 27, and a lookup for "26" finds nothing rather than a
            // neighbouring code.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "25",
                Descricao = "Confirmação Receb.Inst.de Protesto Falimentar         ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 27

            // A write-off rejected by the bank maps to Rejeitado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "27",
                Descricao = "Baixa Rejeitada                                       ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 28

            // Describes a debit of fees or costs. It sets Rejeitado and carries no reasons.
            // Because the status is written here as a fixed value, a caller applying StatusTitulo
            // directly will set Rejeitado for every slip reported with code 28. Only a caller that
            // checks Codigo, or treats particular codes specially, will do otherwise. The same
            // applies to 21, 29, 68 and 69, which also report something other than an entry
            // problem yet carry Rejeitado. Any change to this mapping has to be made here, because
            // the status is not derived from anything else.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "28",
                Descricao = "Débito de tarifas/custas                              ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 29

            // Groups events reported about the payer under one code and one status, Rejeitado,
            // with no reason list to narrow them down. Any finer detail would have to come from
            // outside this table. A caller that needs to tell payer events apart from rejected
            // instructions (32) or rejected data changes (30) must branch on Codigo, since all
            // three share the same StatusTitulo. The entry is built inline like the others, so
            // changing its status or description here has no effect on any other code.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "29",
                Descricao = "Ocorrências do Pagador                                ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 30

            // Read by description, the table pairs 30 (change of other data rejected, Rejeitado)
            // with 33 (confirmation of a request to change other data, Confirmado). The request
            // itself is listed as remittance code 31 in ObterAcoesDaRemessa, which matches
            // neither. Example: a change request sent under 31 that comes back as 33 yields
            // Confirmado, and one that comes back as 30 yields Rejeitado. Neither entry carries
            // reasons, so these occurrence statuses are the only statuses for these codes.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "30",
                Descricao = "Alteração de Outros Dados Rejeitados                  ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 32

            // The same two-character code means different things in the two tables. Here "32" is
            // "Instrução Rejeitada" with Rejeitado, while in ObterAcoesDaRemessa "32" is
            // "Instrução de Negativação". Under the reason lists of 02 and 03, "32" is yet another
            // thing, an invalid IOF value. A lookup has to be made against the right table and,
            // for reasons, under the right occurrence, or it returns a valid-looking entry with
            // the wrong meaning. Code 31 has no entry here, so the list goes from 30 straight to
            // 32.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "32",
                Descricao = "Instrução Rejeitada                                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 33

            // Pairs with 30 by description and is one of the Confirmado entries. It has no
            // reasons, so Motivos keeps whatever the OcorrenciaBancaria initializer sets. The
            // description is abbreviated in places and padded to the shared 54-character width. As
            // with every entry, a new object is created on each call to OcorrenciaBancarias, so a
            // caller may change the Descricao or StatusTitulo of the entry it got back without
            // affecting the list returned by a later call.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "33",
                Descricao = "Confirmação Pedido Alteração Outros Dados             ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 34

            // A notary-related code again, but with a different status from its neighbours. Entry
            // at the notary's office (23) gives Confirmado, settlement there (15) gives
            // BaixaEmCartorio, and this withdrawal from the notary gives Rejeitado. A caller
            // cannot group notary events by status; it would have to list the codes 15, 23 and 34
            // explicitly. The entry carries no reasons. Its description is padded to the shared
            // 54-character width, like the others.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "34",
                Descricao = "Retirado de Cartório e Manutenção Carteira            ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 35

            // Refers to automatic debit, as do reasons 68 to 76, 81, 82 and 84 in the lists under
            // 02 and 03. Those are reason codes reached through an occurrence, while this is a
            // top-level occurrence with no reasons, mapped to Rejeitado. Example: code "35" finds
            // this entry directly, while the words "Débito Não Agendado" are found only by first
            // finding occurrence 02 or 03 and then searching its Motivos. After 35 the next code
            // listed is 40, so codes 36 to 39 find no entry.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "35",
                Descricao = "Desagendamento do débito automático                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 40

            // A payment reversal maps to Rejeitado.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "40",
                Descricao = "Estorno de pagamento                                  ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 55

            // Sets Rejeitado with no reasons. The codes are sparse from here on: after 40 the list
            // jumps to 55 and then to 68, so any code from 41 to 54 or from 56 to 67 finds
            // nothing. Reason lists under 02 and 03 do contain some of those numbers, such as 45
            // to 48, 50, 53, 54, 57, 58, 60 and 63, but only as reasons. A two-character code read
            // from a return record has to be matched at the right level, or a missing occurrence
            // will look like a found reason.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "55",
                Descricao = "Sustado judicial                                      ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 68

            // Besides matching remittance 68, "68" is also a reason code under 02 and 03 ("Débito
            // Automático Agendado"). The meaning of "68" therefore depends on which list is
            // searched. This occurrence sets Rejeitado and carries no reasons, so a slip reported
            // with occurrence 68 gets Rejeitado no matter what the rateio adjustment was.
            // Descriptions in the two tables differ slightly in wording and in padding width (54
            // here, 40 in the remittance table), so the two should not be matched by comparing
            // descriptions.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "68",
                Descricao = "Acerto dos dados do rateio de Crédito                 ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 69

            // Pairs with remittance 69 and also shares its number with reason 69 under 02 and 03
            // ("Débito Não Agendado - Erro nos Dados da Remessa"), so the same rule holds: search
            // the top-level list for an occurrence and only the occurrence's Motivos for a reason.
            // It sets Rejeitado with no reasons. Codes 70 to 72 have no entry, so the next code
            // after 69 is 73, and a lookup for "70" finds nothing at occurrence level even though
            // reason 70 exists.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "69",
                Descricao = "Cancelamento dos dados do rateio                      ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            #region 73

            // The negativation request appears in ObterAcoesDaRemessa as remittance code 45, while
            // its confirmation comes back here as 73. Neither 45 nor 73 appears in the other
            // table. This entry is the last Confirmado entry in the list. Example: with
            // StatusTitulo applied directly, a slip reported as 73 ends Confirmado, the same as an
            // entry confirmed with 02. The description abbreviates "Recebimento" as "Receb." and
            // is padded to 54 characters like the rest.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "73",
                Descricao = "Confirmação Receb. Pedido de Negativação              ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            #endregion

            #region 74

            // This is the last entry added, so it is the last element of the returned list, and
            // the highest code it holds. Anything above 74 finds no occurrence. It sets Rejeitado,
            // while 73, the entry just before it, sets Confirmado. A caller that groups the
            // negativation codes must read them separately. The description is heavily abbreviated
            // ("Confir", "Excl", "Negat") and padded with trailing spaces to the 54-character
            // width shared by every occurrence description.
            lista.Add(new OcorrenciaBancaria()
            {
                Codigo = "74",
                Descricao = "Confir Pedido de Excl de Negat                        ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            #endregion

            // The list is returned without sorting, so callers see entries in the order they were
            // added.
            return lista;
        }

        /// <summary>
        /// Maps each document type code to its full name. Codes are two-digit strings, and the list
        /// skips values (for example 06 to 09 and 13 to 30 are absent), so a lookup for an unlisted
        /// code finds no entry. A new dictionary is built on every call, so a caller that changes
        /// the result does not affect later calls.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Each full name is padded with trailing spaces to 18 characters, apart from
            // "Duplicata Mercantil", which has 19.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata Mercantil" },
                { "02", "Nota Promissória  " },
                { "03", "Nota de Seguro    " },
                { "04", "Cobrança Seriada  " },
                { "05", "Recibo            " },
                { "10", "Letras de Câmbio  " },
                { "11", "Nota de Débito    " },
                { "12", "Duplicata de Serv." },
                { "31", "Cartão de Crédito " },
                { "32", "Boleto de Proposta" },
                { "99", "Outros            " }
            };
        }

        /// <summary>
        /// Uses the same keys as ObterEspeciesDeDocumentos, so the name and the abbreviation of a
        /// type are found by one code. Adding a type to one table without the other leaves a code
        /// with a name but no abbreviation, or the reverse. Abbreviations are two letters except
        /// "BDP" and "OUT", so a fixed-width field that holds them needs room for three characters.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Keys must stay the same as those in ObterEspeciesDeDocumentos.
            return new Dictionary<string, string>
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "04", "CS" },
                { "05", "RC" },
                { "10", "LC" },
                { "11", "ND" },
                { "12", "DS" },
                { "31", "CC" },
                { "32", "BDP" },
                { "99", "OUT" }
            };
        }

        #endregion

        /// <summary>
        /// Lists the instruction codes that can go into a remittance file, keyed by two-digit
        /// string. Each description is padded with trailing spaces to 40 characters, so all values
        /// have equal length. Codes 68 and 69 here match return codes 68 and 69 in
        /// OcorrenciaBancarias, which report the bank's reply to these two instructions.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // A new dictionary is built on every call, so callers may change the result without
            // affecting one another.
            return new Dictionary<string, string>()
            {
                { "01", "Remessa                                 " },
                { "02", "Pedido de baixa                         " },
                { "03", "Pedido de Protesto Falimentar           " },
                { "04", "Concessão de abatimento                 " },
                { "05", "Cancelamento de abatimento concedido    " },
                { "06", "Alteração de vencimento                 " },
                { "07", "Alteração do controle do participante   " },
                { "08", "Alteração de seu número                 " },
                { "09", "Pedido de protesto                      " },
                { "18", "Sustar protesto e baixar Título         " },
                { "19", "Sustar protesto e manter em carteira    " },
                { "20", "Alteração de valor*                     " },
                { "21", "Alteração de valor com emissão de Boleto" },
                { "22", "Transferência Cessão crédito ID. Prod.10" },
                { "23", "Transferência entre Carteiras           " },
                { "24", "Dev. Transferência entre Carteiras      " },
                { "31", "Alteração de outros dados               " },
                { "32", "Instrução de Negativação                " },
                { "45", "Pedido de Negativação                   " },
                { "46", "Excluir Negativação com baixa           " },
                { "47", "Excluir negativação e manter pendente   " },
                { "68", "Acerto nos dados do rateio de crédito   " },
                { "69", "Cancelamento do rateio de crédito       " }
            };
        }
    }
}
