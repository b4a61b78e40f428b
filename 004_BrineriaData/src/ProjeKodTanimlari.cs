/*
 * Stores project code definitions for a firm as a SqlSugar entity, with a nullable project name of
 * up to 20 characters and a nullable description of up to 50.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class ProjeKodTanimlari : BaseModel, IBaseModel
    {
        private int firmaID;
        private string projeTanimi;
        private string aciklama;

        public int FirmaID { get => firmaID; set => firmaID = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string ProjeTanimi { get => projeTanimi; set => projeTanimi = value; }

        [SugarColumn(Length = 50, IsNullable = (true))]
        public string Aciklama { get => aciklama; set => aciklama = value; }
    }
}
