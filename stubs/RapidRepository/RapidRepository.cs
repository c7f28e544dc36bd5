// A replacement for the RapidRepository library, written from this app's calls. Each entity type is kept
// as one JSON file in the folder RapidRepository beside the program, as the phone keeps it in the app's
// own storage. Add, Update and Delete reach that file only when the current context saves its changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using RapidRepository.Context;

namespace RapidRepository
{
    public interface IRapidEntity
    {
        Guid Id { get; set; }
    }

    public class RapidRepository<TEntity> where TEntity : class, IRapidEntity
    {
        static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "RapidRepository", typeof(TEntity).Name + ".json");

        public virtual TEntity Add(TEntity entity)
        {
            if (entity.Id == Guid.Empty)
                entity.Id = Guid.NewGuid();
            Stage(stored => stored[entity.Id] = entity);
            return entity;
        }

        public virtual void Delete(Guid id)
        {
            Stage(stored => stored.Remove(id));
        }

        public virtual TEntity Update(TEntity entity)
        {
            Stage(stored => stored[entity.Id] = entity);
            return entity;
        }

        public virtual TEntity GetById(Guid id)
        {
            return Read().GetValueOrDefault(id);
        }

        static Dictionary<Guid, TEntity> Read()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<Guid, TEntity>>(File.ReadAllText(FilePath))
                : new Dictionary<Guid, TEntity>();
        }

        static void Stage(Action<Dictionary<Guid, TEntity>> change)
        {
            RapidContext.CurrentContext.Stage(() =>
            {
                var stored = Read();
                change(stored);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(stored));
            });
        }
    }
}

namespace RapidRepository.Context
{
    public class RapidContext
    {
        readonly List<Action> changes = new List<Action>();

        public static RapidContext CurrentContext { get; } = new RapidContext();

        internal void Stage(Action change)
        {
            changes.Add(change);
        }

        /// <summary>
        /// Writes the staged changes in the order they were made; a failed save drops them all.
        /// </summary>
        public void SaveChanges()
        {
            var pending = changes.ToList();
            changes.Clear();
            pending.ForEach(change => change());
        }
    }
}
