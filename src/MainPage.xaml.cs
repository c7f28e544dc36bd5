/*
 * Saves a product entered on the page. When the Id, name and category boxes are all non-empty, it
 * builds a Product and adds it through ProductRepository, which saves immediately. It then reads
 * the record back by the returned Id and shows its fields in a message box. Any exception raised
 * along the way is caught and its message is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using RepidDBLocalDemo.EntityModel;

namespace RepidDBLocalDemo
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
        }

        private void Saveinfor_Click(object sender, RoutedEventArgs e)
        {

            // If any of the three boxes is empty, nothing is saved and no message appears.
            try
            {
                //产品保存数据
                if (!string.IsNullOrEmpty(Product_Id.Text)
                    && !String.IsNullOrEmpty(Product_Name.Text)
                    && !String.IsNullOrEmpty(Product_catory.Text))
                {
                    // The entity's own Id is set to Guid.Empty, and the text from the Id box goes
                    // into ProductSpec.PId instead; the lookup below uses the Id on the object
                    // returned by Add.
                    var product_information = new Product()
                    {
                        Id = Guid.Empty,
                        ProductName = Product_Name.Text,
                        ProductCatory = Product_catory.Text,
                        //添加一个spec属性
                        ProductSpec = new ProductPackage()
                        {
                            PId = Product_Id.Text,
                            PackageSpec = "ProductSpec_Value"
                        },
                        CreateDate = DateTime.Now
                    };

                    //保存
                    var product_repository = new ProductRepository();
                    var result_new = product_repository.Add(product_information);

                    var result = product_repository.GetById(result_new.Id);
                    if (result != null)
                    {
                        MessageBox.Show("Save Sucess!\r\n产品编号:"+result.ProductSpec.PId
                                                                +"\r\n产品名称:"+result.ProductName
                                                                +"\r\n产品分类:"+result.ProductCatory
                                                                +"\r\n创建时间:"+result.CreateDate.ToString());
                    }
                    else
                    {
                        MessageBox.Show("Save Fail!");
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Failures from the repository calls and from building the success message all end
                // up here, so the user sees the exception text instead of a crash.
                MessageBox.Show("sorry you get Exception：" + ex.Message);
            }
        }
    }
}
