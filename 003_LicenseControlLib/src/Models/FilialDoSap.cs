/*
 * Row of branch or company tax data; Id stays null for OADM rows.
 */
namespace LicenseControlLib.Models
{
  public class FilialDoSap
  {
    public int? Id { get; set; }

    public string Name { get; set; }

    public string Cpf { get; set; }

    public string Cnpj { get; set; }

    public string Country { get; set; }
  }
}
