/*
 * Defines the Product entity, which holds a nested package object, and a repository for it. Add,
 * Delete and Update each run the base operation and then save the current RapidContext, so every
 * change is persisted as soon as it is made. GetById simply delegates to the base lookup.
 */
using System;
using RapidRepository;
using RapidRepository.Context;

namespace RepidDBLocalDemo.EntityModel
{
    public class ProductRepository : RapidRepository<Product>
    {
        public override Product Add(Product entity)
        {
            var result = base.Add(entity);
            // The save runs only after the base call returns, so if the base operation throws,
            // nothing is saved.
            RapidContext.CurrentContext.SaveChanges();
            return result;
        }

        public override void Delete(Guid id)
        {
            base.Delete(id);
            RapidContext.CurrentContext.SaveChanges();
        }

        public override Product Update(Product entity)
        {
            var result = base.Update(entity);
            RapidContext.CurrentContext.SaveChanges();
            return result;
        }


        public override Product GetById(Guid id)
        {
            return base.GetById(id);
        }
    }


    public class Product : IRapidEntity
    {
        public Guid Id { get; set; }
        public string ProductName { get; set; }
        public string ProductCatory { get; set; }
        public ProductPackage ProductSpec { get; set; }
        public DateTime CreateDate { get; set; }
    }

    public class ProductPackage
    {
        public string PId { get; set; }
        public string PackageSpec { get; set; }
    }
}
