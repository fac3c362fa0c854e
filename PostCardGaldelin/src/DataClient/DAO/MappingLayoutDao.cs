/*
 * Reads and writes rows of tblmappinglayout, each linking a person id to a layout id.
 * selectIdMaximum finds the largest id, while insertSimple and updateSimple write one row from the
 * model held in inModel. Each method gets a DAO from getDaoEssence, sets the SQL text, adds any
 * parameters, then posts the statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.Model;
using System.Text;

namespace PostCardGaldelin.DataClient.DAO
{
	public class MappingLayoutDao : AbsDaoHelper<MappingLayoutContentModel>
	{
		/// <summary>
		/// orderByのkeyのdictionaryを返されたりセットします。
		/// </summary>
		public Dictionary<string, string> orderDictionary
		{
			get { return orderDictionary_; }
			set { orderDictionary_ = value; }
		}
		private Dictionary<string, string> orderDictionary_ = new Dictionary<string, string>();

		/// <summary>
		/// 現在の最大IDを取ります。
		/// </summary>
		public object selectIdMaximum(object obj)
		{
			try
			{
				var dao  = getDaoEssence();
				var refModel = inModel;

				StringBuilder sb = new StringBuilder();
				sb.AppendLine(" select ");
				// coalesce turns the null max of an empty table into 0, so an empty table yields
				// 0, and ids 1, 4 and 7 yield 7.
				sb.AppendLine("        coalesce(max(id), 0) id");
				sb.AppendLine("   from ");
				sb.AppendLine("        tblmappinglayout ");
				sb.AppendLine("  where ");
				sb.AppendLine("        id is not null ");

				// SQL文。
				dao.setSql(sb.ToString());

				// outModelを返す。
				DataSet dsRet = dao.postSelect(null, false) as DataSet;
				// The query always returns one aggregate row, so the first table holds exactly one
				// row.
				DataTable dt = dsRet.Tables[0];
				// outModelList is a field, so each call replaces the list left by an earlier call.
				outModelList = new List<MappingLayoutContentModel>();
				foreach (DataRow dr in dt.Rows)
				{
					MappingLayoutContentModel outModel = new MappingLayoutContentModel();
					outModelList.Add(outModel);

					// The id is kept as a string, with "" used as the fallback value.
					outModel.Id = getFieldAsString(dr["id"], "");
				}

				return outModelList;
			}
			catch (Exception err)
			{
				// Errors are printed and swallowed, so callers must check for a null result.
				Console.WriteLine(err.ToString());
				return null;
			}
		}

		/// <summary>
		/// 紐付けを1件インサートします。
		/// </summary>
		public int insertSimple(object obj)
		{
			try
			{
				var dao = getDaoEssence();
				var refModel = inModel;

				StringBuilder sb = new StringBuilder();
				sb.AppendLine(" insert into tblmappinglayout ");
				sb.AppendLine("  ( ");
				sb.AppendLine("     id, ");
				sb.AppendLine("     enable, ");
				sb.AppendLine("     personid, ");
				sb.AppendLine("     layoutid ");
				sb.AppendLine("  )values( ");
				sb.AppendLine("     ?, ");
				sb.AppendLine("     ?, ");
				sb.AppendLine("     ?, ");
				sb.AppendLine("     ? ");
				sb.AppendLine("  ); ");

				// SQL文。
				dao.setSql(sb.ToString());
				// The addParam calls follow the order of the ? marks, with id first here.
				dao.addParam("@id", refModel.Id);
				dao.addParam("@enable", refModel.Enable);
				// A null PersonModel throws here, and the catch below rethrows it.
				dao.addParam("@personid", refModel.PersonModel.Id);
				dao.addParam("@layoutid", refModel.layoutId);
				
				// outModelを返す。
				return dao.postUpdate(null, false);
			}
			catch (Exception err)
			{
				// Rethrowing with "throw err" resets the stack trace to this line.
				throw err;
			}
		}
		
		/// <summary>
		/// 紐付けを1件アップデートします。
		/// </summary>
		public int updateSimple(object obj)
		{
			try
			{
				var dao = getDaoEssence();
				var refModel = inModel;

				StringBuilder sb = new StringBuilder();
				sb.AppendLine(" update tblmappinglayout set ");
				sb.AppendLine("     enable    = ?, ");
				sb.AppendLine("     personid  = ?, ");
				sb.AppendLine("     layoutid  = ? ");
				sb.AppendLine("  where ");
				sb.AppendLine("     id = ? ");


				// SQL文。
				dao.setSql(sb.ToString());
				// Here id is added last, to match the ? mark in the where clause.
				dao.addParam("@enable", refModel.Enable);
				dao.addParam("@personid", refModel.PersonModel.Id);
				dao.addParam("@layoutid", refModel.layoutId);
				dao.addParam("@id", refModel.Id);

				// outModelを返す。
				return dao.postUpdate(null, false);
			}
			catch (Exception err)
			{
				throw err;
			}
		}
	}
}
