/*
 * Plain result holder pairing a boolean status, an optional message and an integer ID, with no
 * logic of its own.
 */
namespace Brineria.Data
{
    public class KaydetCevap
    {
        private bool durum;
        public bool Durum { get => durum; set => durum = value; }
        private string? mesaj;
        public string? Mesaj { get => mesaj; set => mesaj = value; }
        private int id;
        public int ID { get => id; set => id = value; }
    }
}
